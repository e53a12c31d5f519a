// Replacement for the Realm .NET database's attributes, written for this project. Every stored
// value is kept in the JSON file as it is, so these only mark the properties.
using System;

namespace Realms
{
    [AttributeUsage(AttributeTargets.Property)]
    public class IndexedAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
    }
}
