// Stand-in for the Android Bluetooth LE scan API (Android.Bluetooth.LE, with Android.OS.ParcelUuid)
// that the app's scale client calls, written for this project; the scan finds SimulatedDevices.Scale.
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Java.Util;

namespace Android.Bluetooth.LE
{
    public enum ScanCallbackType
    {
        AllMatches = 1
    }

    public class BluetoothLeScanner
    {
        private readonly HashSet<ScanCallback> _scans = new HashSet<ScanCallback>();

        /// <summary>
        /// The scale is found while it advertises (no client connected) and passes a filter,
        /// unless the scan is stopped first.
        /// </summary>
        public void StartScan(IList<ScanFilter> filters, ScanSettings settings, ScanCallback callback)
        {
            _scans.Add(callback);
            SimulatedDevices.Deliver(() =>
            {
                var scale = SimulatedDevices.Scale;
                if (_scans.Contains(callback) && scale.Connection == null
                    && (filters.Count == 0 || filters.Any(filter => filter.ServiceUuid?.Equals(KitchenScale.ServiceUuid) ?? true)))
                {
                    callback.OnScanResult(ScanCallbackType.AllMatches, new ScanResult(scale.Device));
                }
            }, 300);
        }

        public void StopScan(ScanCallback callback) => _scans.Remove(callback);

        internal void StopAll() => _scans.Clear();
    }

    public abstract class ScanCallback
    {
        public virtual void OnScanResult(ScanCallbackType callbackType, ScanResult result)
        {
        }
    }

    public class ScanResult
    {
        internal ScanResult(BluetoothDevice device) => Device = device;

        public BluetoothDevice Device { get; }
    }

    public class ScanFilter
    {
        internal UUID ServiceUuid { get; private set; }

        public class Builder
        {
            private readonly ScanFilter _filter = new ScanFilter();

            public Builder SetServiceUuid(ParcelUuid serviceUuid)
            {
                _filter.ServiceUuid = serviceUuid.Uuid;
                return this;
            }

            public ScanFilter Build() => _filter;
        }
    }

    public class ScanSettings
    {
        public class Builder
        {
            public ScanSettings Build() => new ScanSettings();
        }
    }
}

namespace Android.OS
{
    public class ParcelUuid
    {
        public ParcelUuid(UUID uuid) => Uuid = uuid;

        public UUID Uuid { get; }
    }
}
