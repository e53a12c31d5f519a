// Replacement for the Realm .NET database, written for this project: one JSON file (System.Text.Json)
// at the configuration's path holds the schema version and every stored object of every
// RealmObject type, grouped by type name: {"SchemaVersion":1,"Objects":{"FoodDto":[{...}]}}.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Encodings.Web;
using System.Text.Json;
using Realms.Exceptions;

namespace Realms
{
    /// <summary>
    /// One open view of the file. Objects handed out by <see cref="All{T}"/> belong to this
    /// instance, so changes made to them inside a write transaction are saved by Commit.
    /// </summary>
    public class Realm : IDisposable
    {
        private static readonly object _fileLock = new object();
        private static readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        private readonly RealmConfiguration _config;
        private readonly Dictionary<string, IList> _live = new Dictionary<string, IList>();
        private Dictionary<string, JsonElement> _stored;
        private Transaction _transaction;

        private Realm(RealmConfiguration config)
        {
            _config = config;
            Load();
        }

        public static Realm GetInstance() => new Realm(RealmConfiguration.DefaultConfiguration);

        public IQueryable<T> All<T>() where T : RealmObject => Objects<T>().AsQueryable();

        public Transaction BeginWrite()
        {
            if (_transaction != null)
            {
                throw new InvalidOperationException("A write transaction is already open.");
            }
            return _transaction = new Transaction(this);
        }

        /// <summary>
        /// No stored type has a primary key, so <paramref name="update"/> changes nothing; an
        /// object this instance already holds is not added twice.
        /// </summary>
        public void Add<T>(T obj, bool update = false) where T : RealmObject
        {
            var list = WritableObjects<T>();
            if (!list.Contains(obj))
            {
                list.Add(obj);
            }
        }

        public void RemoveAll<T>() where T : RealmObject => WritableObjects<T>().Clear();

        public void Dispose() => _transaction?.Dispose();

        internal void EndWrite(bool commit)
        {
            _transaction = null;
            if (commit)
            {
                Save();
            }
            else
            {
                Load();
            }
        }

        private List<T> WritableObjects<T>() where T : RealmObject
        {
            if (_transaction == null)
            {
                throw new InvalidOperationException("Changes need a write transaction (BeginWrite).");
            }
            return Objects<T>();
        }

        /// <summary>Rows of a type are read from the file's JSON the first time they are asked for.</summary>
        private List<T> Objects<T>() where T : RealmObject
        {
            var name = typeof(T).Name;
            if (!_live.TryGetValue(name, out var list))
            {
                list = _stored.TryGetValue(name, out var json) ? json.Deserialize<List<T>>(_jsonOptions) : new List<T>();
                _live[name] = list;
            }
            return (List<T>)list;
        }

        private void Load()
        {
            _live.Clear();
            lock (_fileLock)
            {
                if (!File.Exists(_config.DatabasePath))
                {
                    _stored = new Dictionary<string, JsonElement>();
                    Save();
                    return;
                }

                var (version, stored) = Read(_config.DatabasePath);
                _stored = stored;
                if (version > _config.SchemaVersion)
                {
                    throw new RealmException($"'{_config.DatabasePath}' is at schema version {version}; the configured {_config.SchemaVersion} is lower.");
                }
                if (version < _config.SchemaVersion)
                {
                    _config.MigrationCallback?.Invoke(this, version);
                    Save();
                }
            }
        }

        /// <summary>
        /// Types this instance never touched are taken from the file as it is now, so commits of
        /// other instances to those types are kept.
        /// </summary>
        private void Save()
        {
            lock (_fileLock)
            {
                var objects = new Dictionary<string, object>();
                if (File.Exists(_config.DatabasePath))
                {
                    foreach (var stored in Read(_config.DatabasePath).Objects)
                    {
                        objects[stored.Key] = stored.Value;
                    }
                }
                foreach (var live in _live)
                {
                    objects[live.Key] = live.Value;
                }

                var file = new { _config.SchemaVersion, Objects = objects };
                File.WriteAllText(_config.DatabasePath, JsonSerializer.Serialize(file, _jsonOptions));
            }
        }

        private static (ulong SchemaVersion, Dictionary<string, JsonElement> Objects) Read(string path)
        {
            try
            {
                using (var document = JsonDocument.Parse(File.ReadAllBytes(path)))
                {
                    var root = document.RootElement;
                    var objects = root.GetProperty("Objects").EnumerateObject()
                                      .ToDictionary(p => p.Name, p => p.Value.Clone());
                    return (root.GetProperty("SchemaVersion").GetUInt64(), objects);
                }
            }
            catch (Exception ex)
            {
                throw new RealmFileAccessErrorException($"'{path}' is not a readable database: {ex.Message}");
            }
        }
    }

    /// <summary>Disposed without <see cref="Commit"/>, it drops every change made since BeginWrite.</summary>
    public class Transaction : IDisposable
    {
        private Realm _realm;

        internal Transaction(Realm realm) => _realm = realm;

        public void Commit() => End(true);

        public void Dispose() => End(false);

        private void End(bool commit)
        {
            var realm = _realm;
            _realm = null;
            realm?.EndWrite(commit);
        }
    }
}
