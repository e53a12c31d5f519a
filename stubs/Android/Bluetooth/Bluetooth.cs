// Stand-in for the Android Bluetooth API (Android.Bluetooth) that the app's scale client calls,
// written for this project; the only remote device is SimulatedDevices.Scale.
using Android.Bluetooth.LE;
using Android.Content;
using Java.Util;

namespace Android.Bluetooth
{
    public enum GattStatus
    {
        Success = 0
    }

    public enum ProfileState
    {
        Disconnected = 0,
        Connected = 2
    }

    public class BluetoothManager : Java.Lang.Object
    {
        public BluetoothAdapter Adapter { get; } = new BluetoothAdapter();
    }

    public class BluetoothAdapter
    {
        private readonly BluetoothLeScanner _scanner = new BluetoothLeScanner();

        public bool IsEnabled { get; private set; } = true;

        /// <summary>
        /// Null while Bluetooth is off, as on a phone.
        /// </summary>
        public BluetoothLeScanner BluetoothLeScanner => IsEnabled ? _scanner : null;

        public bool Enable() => IsEnabled = true;

        /// <summary>
        /// Switching off ends every scan and loses the scale's connection.
        /// </summary>
        public bool Disable()
        {
            IsEnabled = false;
            _scanner.StopAll();
            SimulatedDevices.Scale.Connection?.Disconnect();
            return true;
        }
    }

    public class BluetoothDevice
    {
        private readonly KitchenScale _scale;

        internal BluetoothDevice(KitchenScale scale) => _scale = scale;

        public BluetoothGatt ConnectGatt(Context context, bool autoConnect, BluetoothGattCallback callback)
        {
            var gatt = new BluetoothGatt(_scale, callback);
            SimulatedDevices.Deliver(() =>
            {
                // With the radio switched off meanwhile the connection fails.
                var connected = _scale.Connection == null && SimulatedDevices.Manager.Adapter.IsEnabled;
                if (connected)
                {
                    _scale.Connection = gatt;
                }
                callback.OnConnectionStateChange(gatt, GattStatus.Success, connected ? ProfileState.Connected : ProfileState.Disconnected);
            }, 200);
            return gatt;
        }
    }

    public abstract class BluetoothGattCallback
    {
        public virtual void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
        {
        }

        public virtual void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status)
        {
        }

        public virtual void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
        }
    }

    /// <summary>
    /// One client connection to the scale, with its own copy of the scale's service.
    /// </summary>
    public class BluetoothGatt
    {
        private readonly KitchenScale _scale;
        private readonly BluetoothGattCallback _callback;
        private readonly BluetoothGattService _service = new BluetoothGattService();
        private bool _discovered;
        private bool _notificationsOn;
        private bool _scaleNotifies;

        internal BluetoothGatt(KitchenScale scale, BluetoothGattCallback callback)
        {
            _scale = scale;
            _callback = callback;
        }

        public bool DiscoverServices()
        {
            WhileConnected(() =>
            {
                _discovered = true;
                _callback.OnServicesDiscovered(this, GattStatus.Success);
            });
            return _scale.Connection == this;
        }

        /// <summary>
        /// Null until the services are discovered.
        /// </summary>
        public BluetoothGattService GetService(UUID uuid) => _discovered && KitchenScale.ServiceUuid.Equals(uuid) ? _service : null;

        public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enable)
        {
            _notificationsOn = enable;
            return true;
        }

        /// <summary>
        /// The scale sends notifications once its configuration descriptor holds the enable value.
        /// </summary>
        public bool WriteDescriptor(BluetoothGattDescriptor descriptor)
        {
            _scaleNotifies = descriptor.Value is [1, 0];
            return _scale.Connection == this;
        }

        public void Disconnect()
        {
            if (_scale.Connection != this) return;

            _scale.Connection = null;
            SimulatedDevices.Deliver(() => _callback.OnConnectionStateChange(this, GattStatus.Success, ProfileState.Disconnected));
        }

        /// <summary>
        /// Releases the connection without a callback.
        /// </summary>
        public void Close()
        {
            if (_scale.Connection == this)
            {
                _scale.Connection = null;
            }
        }

        internal void Notify(byte[] packet)
        {
            if (!_notificationsOn || !_scaleNotifies) return;

            var characteristic = _service.Characteristic;
            WhileConnected(() =>
            {
                characteristic.Value = packet;
                _callback.OnCharacteristicChanged(this, characteristic);
            });
        }

        private void WhileConnected(System.Action action) =>
            SimulatedDevices.Deliver(() =>
            {
                if (_scale.Connection == this) action();
            });
    }

    /// <summary>
    /// The scale's service: one characteristic with its configuration descriptor.
    /// </summary>
    public class BluetoothGattService
    {
        internal BluetoothGattCharacteristic Characteristic { get; } = new BluetoothGattCharacteristic();

        public BluetoothGattCharacteristic GetCharacteristic(UUID uuid) => KitchenScale.CharacteristicUuid.Equals(uuid) ? Characteristic : null;
    }

    public class BluetoothGattCharacteristic
    {
        private readonly BluetoothGattDescriptor _descriptor = new BluetoothGattDescriptor();

        internal byte[] Value { get; set; }

        public BluetoothGattDescriptor GetDescriptor(UUID uuid) => KitchenScale.ConfigurationUuid.Equals(uuid) ? _descriptor : null;

        public byte[] GetValue() => Value;
    }

    public class BluetoothGattDescriptor
    {
        /// <summary>
        /// A fresh array each time, so no caller can change the value for the others.
        /// </summary>
        public static byte[] EnableNotificationValue => new byte[] { 1, 0 };

        internal byte[] Value { get; private set; }

        public bool SetValue(byte[] value)
        {
            Value = value;
            return true;
        }
    }
}
