// Stand-in for the App Center SDK (Microsoft.AppCenter, .Analytics, .Crashes), written for this
// project: nothing is sent anywhere; the started services and each tracked event go to the
// device's log.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Util;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        internal static HashSet<Type> Started { get; } = new HashSet<Type>();

        public static void Start(string appSecret, params Type[] services)
        {
            Started.UnionWith(services);
            Log.Info("AppCenter", "started " + string.Join(", ", services.Select(s => s.Name)));
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        /// <summary>Dropped until Analytics is started, as the SDK does.</summary>
        public static void TrackEvent(string name)
        {
            if (AppCenter.Started.Contains(typeof(Analytics)))
            {
                Log.Info("AppCenter", "event " + name);
            }
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
    }
}
