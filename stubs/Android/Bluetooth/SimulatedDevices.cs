// A stand-in for the phone's Bluetooth radio and a kitchen scale in its reach, written for this
// project: the device console and the tests switch Bluetooth off and on and put weights on the scale.
using System;
using Android.OS;
using Java.Util;

namespace Android.Bluetooth
{
    public static class SimulatedDevices
    {
        static SimulatedDevices() => Reset();

        public static BluetoothManager Manager { get; private set; }

        public static KitchenScale Scale { get; private set; }

        /// <summary>
        /// A new device starts with Bluetooth on, the scale idle and nothing connected.
        /// </summary>
        public static void Reset()
        {
            Manager = new BluetoothManager();
            Scale = new KitchenScale();
        }

        /// <summary>
        /// Radio events reach the app a little later and on its UI thread, as on a phone.
        /// </summary>
        internal static void Deliver(Action action, long delayMillis = 100) =>
            new Handler(Looper.MainLooper).PostDelayed(action, delayMillis);
    }

    /// <summary>
    /// Advertises service 0x780A; once a client has turned on notifications of characteristic
    /// 0x8AA2, every weight put on it is sent in the scale's packet layout.
    /// </summary>
    public class KitchenScale
    {
        internal static readonly UUID ServiceUuid = UUID.FromString("0000780a-0000-1000-8000-00805f9b34fb");
        internal static readonly UUID CharacteristicUuid = UUID.FromString("00008aa2-0000-1000-8000-00805f9b34fb");
        internal static readonly UUID ConfigurationUuid = UUID.FromString("00002902-0000-1000-8000-00805f9b34fb");

        internal KitchenScale() => Device = new BluetoothDevice(this);

        internal BluetoothDevice Device { get; }

        /// <summary>
        /// The client connected to the scale; the scale stops advertising while it has one.
        /// </summary>
        internal BluetoothGatt Connection { get; set; }

        public void PutWeight(int grams)
        {
            var grams24 = Math.Abs(grams);
            // Byte 0 0x0c marks grams, bytes 1-3 hold them little-endian, byte 6 'w' marks a negative weight.
            var packet = new byte[] { 0x0c, (byte)grams24, (byte)(grams24 >> 8), (byte)(grams24 >> 16), 0, 0, (byte)(grams < 0 ? 'w' : 0) };
            Connection?.Notify(packet);
        }
    }
}
