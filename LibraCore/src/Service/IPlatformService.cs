/*
 * Platform hooks: show a toast or fetch resource text by key, append to a local log, and get the
 * app's local folder path.
 */
using System.Runtime.CompilerServices;

namespace Libra.Core.Service
{
    public interface IPlatformService
    {
        void ShowToast(string resourceKey);
        string GetResourceString(string resourceKey);
        void AddToLocalLog(string data);
        string GetLocalAppFolder();
    }
}
