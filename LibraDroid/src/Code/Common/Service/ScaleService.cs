using System;
using System.Collections.Generic;
using Android.App;
using Android.Bluetooth;
using Android.Bluetooth.LE;
using Android.Content;
using Android.OS;
using Java.Util;
using Libra.Core.Common;
using Libra.Core.Model;
using Libra.Core.Service;
using Libra.Droid.Code.Common.Helper;

namespace Libra.Droid.Code.Common.Service
{
    /// <summary>
    /// Bluetooth LE client of the kitchen scale: connects to the first scale the scan finds and
    /// turns its weight notifications into measurements. The callbacks arrive on the UI thread.
    /// </summary>
    public class ScaleService : IScaleService
    {
        private static readonly UUID ServiceUuid = JavaHelper.CreateUUID(ScaleConfiguration.KitchenScaleServiceUUID);
        private static readonly UUID CharacteristicUuid = JavaHelper.CreateUUID(ScaleConfiguration.KitchenScaleCharacteristicUUID);
        private static readonly UUID NotificationDescriptorUuid = JavaHelper.CreateUUID(ScaleConfiguration.CharacteristicUpdateNotificationDescriptorUUID);

        private readonly BluetoothAdapter _adapter;
        private readonly ScaleScanCallback _scanCallback;
        private readonly ScaleGattCallback _gattCallback;
        private BluetoothGatt _gatt;

        public ScaleService()
        {
            _adapter = (Application.Context.GetSystemService(Context.BluetoothService) as BluetoothManager)?.Adapter;
            _scanCallback = new ScaleScanCallback(this);
            _gattCallback = new ScaleGattCallback(this);
        }

        public event EventHandler<ScaleMeasurement> ScaleUpdated;
        public event EventHandler<ScaleState> ScaleStateChanged;

        public bool BluetoothEnabled => _adapter?.IsEnabled == true;

        /// <summary>
        /// Starts as Disconnected: the enum's first value, Connecting, would show a connection
        /// attempt before any scan.
        /// </summary>
        public ScaleState ConnectionState { get; private set; } = ScaleState.Disconnected;

        public void StartScanningForScale()
        {
            if (!BluetoothEnabled)
            {
                SetState(ScaleState.Disabled);
                return;
            }

            // Every resume calls this again; a connection being made or held is kept.
            if (_gatt != null) return;

            StopScanningForScale();
            SetState(ScaleState.Disconnected);

            var filters = new List<ScanFilter> { new ScanFilter.Builder().SetServiceUuid(new ParcelUuid(ServiceUuid)).Build() };
            _adapter.BluetoothLeScanner?.StartScan(filters, new ScanSettings.Builder().Build(), _scanCallback);
        }

        public void StopScanningForScale()
        {
            _adapter?.BluetoothLeScanner?.StopScan(_scanCallback);
        }

        private void ScaleFound(BluetoothDevice device)
        {
            StopScanningForScale();
            SetState(ScaleState.Connecting);
            _gatt = device.ConnectGatt(Application.Context, false, _gattCallback);
        }

        private void ConnectionStateChanged(BluetoothGatt gatt, ProfileState newState)
        {
            if (newState == ProfileState.Connected)
            {
                gatt.DiscoverServices();
            }
            else if (newState == ProfileState.Disconnected)
            {
                gatt.Close();
                _gatt = null;
                SetState(BluetoothEnabled ? ScaleState.Disconnected : ScaleState.Disabled);
            }
        }

        /// <summary>
        /// Notifications need both the local switch and the enable value written to the scale's
        /// descriptor; a device without the scale's characteristic is let go.
        /// </summary>
        private void ServicesDiscovered(BluetoothGatt gatt)
        {
            var characteristic = gatt.GetService(ServiceUuid)?.GetCharacteristic(CharacteristicUuid);
            var descriptor = characteristic?.GetDescriptor(NotificationDescriptorUuid);
            if (descriptor == null)
            {
                gatt.Disconnect();
                return;
            }

            gatt.SetCharacteristicNotification(characteristic, true);
            descriptor.SetValue(BluetoothGattDescriptor.EnableNotificationValue);
            gatt.WriteDescriptor(descriptor);
            SetState(ScaleState.Connected);
        }

        private void CharacteristicChanged(BluetoothGattCharacteristic characteristic)
        {
            var measurement = ScaleHelper.ParseScaleData(characteristic.GetValue());
            if (measurement != null)
            {
                ScaleUpdated?.Invoke(this, measurement);
            }
        }

        /// <summary>
        /// Raised even when the state stays the same, so a new scan is announced as Disconnected.
        /// </summary>
        private void SetState(ScaleState state)
        {
            ConnectionState = state;
            ScaleStateChanged?.Invoke(this, state);
        }

        private class ScaleScanCallback : ScanCallback
        {
            private readonly ScaleService _service;

            public ScaleScanCallback(ScaleService service) => _service = service;

            public override void OnScanResult(ScanCallbackType callbackType, ScanResult result) => _service.ScaleFound(result.Device);
        }

        private class ScaleGattCallback : BluetoothGattCallback
        {
            private readonly ScaleService _service;

            public ScaleGattCallback(ScaleService service) => _service = service;

            public override void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState) => _service.ConnectionStateChanged(gatt, newState);

            public override void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status) => _service.ServicesDiscovered(gatt);

            public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic) => _service.CharacteristicChanged(characteristic);
        }
    }
}
