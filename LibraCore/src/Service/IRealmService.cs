/*
 * Sets up the Realm database from a file path and the running app version.
 */
namespace Libra.Core.Service
{
    public interface IRealmService
    {
        void Init(string path, string currentAppVersion);
    }
}
