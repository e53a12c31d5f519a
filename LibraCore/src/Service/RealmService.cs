/*
 * Prepares the Realm database file at startup. It sets the default configuration that every later
 * Realm.GetInstance call uses, then replaces the file with the copy embedded in the assembly
 * whenever it is missing, unreadable or stamped with a different app version. The stamp is a
 * version record written right after the copy, so Init must run before any other database access.
 */
using Realms;
using Realms.Exceptions;
using System.IO;
using System.Linq;
using System.Reflection;
using System;
using Libra.Core.Model;

namespace Libra.Core.Service
{
    public class RealmService : IRealmService
    {
        private readonly IMapperService _mapper;
        private readonly ILoggerService _logger;


        public RealmService(IMapperService mapper, ILoggerService logger)
        {
            _mapper = mapper;
            _logger = logger;
        }

        public void Init(string path, string currentAppVersion)
        {
            // Trimming a trailing separator avoids a doubled one, so "/data/" and "/data" both
            // give "/data/food.realm".
            var folder = path.TrimEnd(Path.DirectorySeparatorChar);
            var databasePath = folder + Path.DirectorySeparatorChar + "food.realm";
            // Schema version is "1" followed by the first four version parts as four digits each
            // (a missing part is 0), e.g. "2.3.1" becomes 10002000300010000, so a later version
            // never gets a lower one. A version part that is not numeric makes Parse throw.
            ulong dbVersion = ulong.Parse("1" + string.Concat((currentAppVersion + ".0.0.0").Split('.').Take(4).Select(part => part.PadLeft(4, '0'))));

            RealmConfiguration.DefaultConfiguration = new RealmConfiguration(databasePath)
            {
                SchemaVersion = dbVersion,
                MigrationCallback = (migration, oldSchemaVersion) =>
                {
                    // The migration only logs; no stored objects are changed when the schema
                    // version rises.
                    _logger.Log($"Realm is migrating from {oldSchemaVersion} to {dbVersion}", nameof(Init));
                }
            };

            _logger?.Log($"Realm database file used: '{databasePath}'", nameof(Init));

            var dbVersionString = string.Empty;
            if (File.Exists(databasePath))
            {
                try
                {
                    using (var realm = Realm.GetInstance())
                    {
                        dbVersionString = realm.All<FoodVersionDto>()?.FirstOrDefault()?.CurrentVersion;
                    }
                }
                catch (RealmFileAccessErrorException ex)
                {
                    _logger.Log("Realm - Failed to open database, restoring from resource. Error:" + ex.Message, nameof(Init));
                    // Deleting the unreadable file makes the check below treat it as missing and
                    // restore it.
                    File.Delete(databasePath);
                }
            }

            _logger?.Log($"Current App Version as ulong: '{currentAppVersion}'. Current Database Version: '{dbVersionString}'", nameof(Init));

            // if food.realm does not exist or food version is not correct then copy from the embedded database
            if (!File.Exists(databasePath) || dbVersionString == null || !dbVersionString.Equals(currentAppVersion))
            {
                // The copy overwrites the whole file, so profile and other records kept in the
                // same default database are replaced by the embedded contents.
                WriteResourceToFile("Libra.Core.Data.food.realm", databasePath);
                _logger?.Log("Update Food database version", nameof(Init));

                using (var realm = Realm.GetInstance())
                using (var trans = realm.BeginWrite())
                {
                    // Stamping the current version means the next start with the same version
                    // keeps the file as it is.
                    realm.Add(new FoodVersionDto { CurrentVersion = currentAppVersion }, false);

                    trans.Commit();
                }
            }

            _logger?.Log("Init food database done", nameof(Init));
        }

        void WriteResourceToFile(string resourceName, string destinationPath)
        {
            _logger?.Log($"Realm - WriteResourceToFile('{resourceName}', '{destinationPath}')", nameof(WriteResourceToFile));

            // If the resource name is not embedded, the input stream is null and CopyTo throws.
            // FileMode.Create truncates any existing file at the destination.
            using (var input = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            using (var output = new FileStream(destinationPath, FileMode.Create, FileAccess.Write))
            {
                input.CopyTo(output);
                // For example, 3,145,728 bytes divide to 3.00 MB.
                var sizeInMb = Math.Round(decimal.Divide(new FileInfo(destinationPath).Length, 1048576), 2); // 1024 * 1024 Bytes = 1 MB
                _logger?.Log($"Realm - Resource: {resourceName} ({sizeInMb} MB)", nameof(WriteResourceToFile));
            }
        }
    }
}
