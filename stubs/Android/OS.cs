// Stand-in for Android.OS, written for this project: the main looper is the device's UI thread.
using System;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        P = 28
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The stand-in behaves as an Android 9 phone.</summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public interface IBinder
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
    }

    public class Looper : Java.Lang.Object
    {
        internal Looper(Device device) => Device = device;

        internal Device Device { get; }

        /// <summary>The UI thread of the device that runs now.</summary>
        public static Looper MainLooper => Android.Device.Current?.Looper;
    }

    public class Handler : Java.Lang.Object
    {
        private readonly Looper _looper;

        public Handler(Looper looper) => _looper = looper;

        public bool PostDelayed(Action action, long delayMillis)
        {
            _looper.Device.Post(action, delayMillis);
            return true;
        }
    }
}
