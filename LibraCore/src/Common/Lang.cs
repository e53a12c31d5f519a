/*
 * Chooses the two-letter language code for the database from the current UI culture. The code is
 * first rewritten through a substitution table, then kept only if it is in the allowed list, and
 * otherwise falls back to the default.
 */
using System;
using System.Globalization;
using System.Linq;

namespace Libra.Core.Common
{
    public static class Lang
    {
        private static readonly string[] Allowed = { "en", "es", "pl", "pt", "de" };
        private static readonly (string, string)[] Substitute = { ("uk", "en"), ("br", "pt") };

        public const string Default = "en";

        public static string GetDatabaseLang()
        {
            var language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            bool anyMatch;

            // Repeats until a full pass makes no substitution, so chained entries resolve
            // completely. For example, a UI culture of "uk" becomes "en". The table must not
            // contain a cycle, or this loop never ends.
            do
            {
                anyMatch = false;

                foreach (var (find, replace) in Substitute)
                {
                    if (!find.Equals(language)) continue;
                    language = replace;
                    anyMatch = true;
                    break;
                }
            } while (anyMatch);

            if(!Allowed.Contains(language)) language = Default;
            // Guards the constants themselves: this throws only when Default is missing from
            // Allowed.
            if (!Allowed.Contains(language)) throw new Exception("Default database language is not among the allowed languages.");
            return language;
        }
    }
}
