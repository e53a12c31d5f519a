// Replacement for the Realm .NET database's string query helper, written for this project.
using System;

namespace Realms
{
    public static class StringExtensions
    {
        public static bool Contains(this string str, string value, StringComparison comparisonType)
        {
            return str.IndexOf(value, comparisonType) >= 0;
        }
    }
}
