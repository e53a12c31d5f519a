/*
 * Bluetooth scale contract: start or stop scanning, read the connection state, and subscribe
 * through events to readings and state changes.
 */
using System;
using Libra.Core.Model;

namespace Libra.Core.Service
{
    public interface IScaleService
    {
        event EventHandler<ScaleMeasurement> ScaleUpdated;
        event EventHandler<ScaleState> ScaleStateChanged;

        bool BluetoothEnabled { get; }
        ScaleState ConnectionState { get; }

        void StartScanningForScale();
        void StopScanningForScale();
    }
}
