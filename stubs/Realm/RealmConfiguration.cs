// Replacement for the Realm .NET database's configuration, written for this project.
using System;

namespace Realms
{
    public class RealmConfiguration
    {
        public RealmConfiguration(string databasePath) => DatabasePath = databasePath;

        /// <summary>What <see cref="Realm.GetInstance"/> opens.</summary>
        public static RealmConfiguration DefaultConfiguration { get; set; }

        internal string DatabasePath { get; }

        public ulong SchemaVersion { get; set; }

        /// <summary>Runs once when a file of a lower schema version is opened: the opened realm and the file's old version.</summary>
        public Action<Realm, ulong> MigrationCallback { get; set; }
    }
}
