// Replacement for the Realm .NET database's sync namespace, written for this project: the
// journal service imports it but uses nothing from it. A namespace without a type is not
// emitted, so it holds one internal placeholder.
namespace Realms.Sync
{
    internal static class SyncNamespace
    {
    }
}
