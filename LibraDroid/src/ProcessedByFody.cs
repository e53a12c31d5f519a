/*
 * Holds internal version strings for Fody and Realm.
 */
using System.Runtime.CompilerServices;

class ProcessedByFody
{
    internal const string FodyVersion = "4.0.2.0";
    internal const string Realm = "4.1.0.0";
}
