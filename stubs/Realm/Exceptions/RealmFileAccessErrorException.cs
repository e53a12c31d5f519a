// Replacement for the Realm .NET database's file error, written for this project.
using System;

namespace Realms.Exceptions
{
    /// <summary>Thrown by Realm.GetInstance when the file is not a database this code can open.</summary>
    public class RealmFileAccessErrorException : RealmException
    {
        public RealmFileAccessErrorException(string message) : base(message)
        {
        }
    }
}
