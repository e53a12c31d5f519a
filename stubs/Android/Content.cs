// Stand-in for Android.Content and Android.Content.PM, written for this project.
using System;
using System.Collections.Generic;
using Android.Bluetooth;
using Android.Content.PM;
using Android.Content.Res;
using Android.Views.InputMethods;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string BluetoothService = "bluetooth";
        public const string InputMethodService = "input_method";

        internal Device Device { get; } = Android.Device.Current;

        public virtual Resources Resources => Device.Application.Resources;

        public Resources.Theme Theme { get; } = new Resources.Theme();

        public string PackageName => Resources.PackageName;

        public PackageManager PackageManager => new PackageManager(Resources);

        /// <summary>The data folder the device was given.</summary>
        public Java.IO.File FilesDir => new Java.IO.File(Device.DataFolder);

        public void StartActivity(Intent intent) => Device.StartActivity(intent);

        public virtual Java.Lang.Object GetSystemService(string name) => name switch
        {
            BluetoothService => SimulatedDevices.Manager,
            InputMethodService => new InputMethodManager(Device),
            _ => null
        };
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
        SingleTop = 0x20000000
    }

    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, string> _extras = new Dictionary<string, string>();

        public Intent(Context packageContext, Type type) => Component = type;

        internal Type Component { get; }

        public ActivityFlags Flags { get; set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            _extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => _extras.GetValueOrDefault(name);
    }

    public enum TrimMemory
    {
        UiHidden = 20
    }

    public interface IComponentCallbacks
    {
    }

    public interface IComponentCallbacks2 : IComponentCallbacks
    {
        void OnTrimMemory(TrimMemory level);
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; internal set; }
    }

    /// <summary>
    /// GetPackageInfo throws InvalidOperationException for any other package name, where Android
    /// throws PackageManager.NameNotFoundException.
    /// </summary>
    public class PackageManager : Java.Lang.Object
    {
        private readonly Resources _resources;

        internal PackageManager(Resources resources) => _resources = resources;

        /// <summary>Only this app is installed.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => packageName == _resources.PackageName
            ? new PackageInfo { VersionName = _resources.VersionName }
            : throw new InvalidOperationException($"Package {packageName} is not installed.");
    }
}
