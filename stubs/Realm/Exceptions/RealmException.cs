// Replacement for the Realm .NET database's base exception, written for this project.
using System;

namespace Realms.Exceptions
{
    /// <summary>Thrown by Realm.GetInstance when the file cannot be opened with this configuration.</summary>
    public class RealmException : Exception
    {
        public RealmException(string message) : base(message)
        {
        }
    }
}
