using System;
using System.IO;
using Android.App;
using Android.Widget;
using Libra.Core.Service;

namespace Libra.Droid.Code.Common.Service
{
    /// <summary>
    /// Gives the shared code the app's strings, toasts and files by resource key and path, so it
    /// needs no Android types.
    /// </summary>
    public class PlatformService : IPlatformService
    {
        private const string LocalLogFileName = "local.log";

        public void ShowToast(string resourceKey)
        {
            Toast.MakeText(Application.Context, GetResourceString(resourceKey), ToastLength.Short).Show();
        }

        /// <summary>
        /// Looked up by name because the shared code only knows the keys, not the Resource ids.
        /// </summary>
        public string GetResourceString(string resourceKey)
        {
            var context = Application.Context;
            var id = context.Resources.GetIdentifier(resourceKey, "string", context.PackageName);

            return context.Resources.GetString(id);
        }

        public void AddToLocalLog(string data)
        {
            File.AppendAllText(Path.Combine(GetLocalAppFolder(), LocalLogFileName), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {data}{Environment.NewLine}");
        }

        public string GetLocalAppFolder() => Application.Context.FilesDir.AbsolutePath;
    }
}
