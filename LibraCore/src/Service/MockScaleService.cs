/*
 * Imitates a Bluetooth scale without hardware. A scan moves the state through Disconnected,
 * Connecting and Connected on timers, then reports a random gram reading. Later scans while
 * connected just report a new reading.
 */
using System.Threading.Tasks;
using Libra.Core.Model;
using System;

namespace Libra.Core.Service
{
    public class MockScaleService : IScaleService
    {
        /// <summary>
        /// Set while the simulated search runs, so repeated start calls return early. It is cleared
        /// once the scale is "found", before the connecting steps.
        /// </summary>
        private bool _isScanning;

        public bool BluetoothEnabled => true;
        public ScaleState ConnectionState { get; private set; }
        public event EventHandler<ScaleMeasurement> ScaleUpdated; 
        public event EventHandler<ScaleState> ScaleStateChanged;

        public async void StartScanningForScale()
        {
            if (!BluetoothEnabled || _isScanning)
            {
                return;
            }

            if (ConnectionState == ScaleState.Connected)
            {
                // Once connected, each further start call acts as a fresh weighing rather than a
                // new connection.
                ScaleUpdatedInternal(new ScaleMeasurement { Unit = ScaleUnits.Grams, Value = GetRandomNumber() });
                return;
            }

            _isScanning = true;
            
            ScaleStateUpdatedInternal(ScaleState.Disconnected);

            await Task.Delay(2000);

            StopScanningForScale();

            ScaleStateUpdatedInternal(ScaleState.Connecting);

            await Task.Delay(2000);

            ScaleStateUpdatedInternal(ScaleState.Connected);

            await Task.Delay(1000);

            ScaleUpdatedInternal(new ScaleMeasurement { Unit = ScaleUnits.Grams, Value = GetRandomNumber() });
        }

        public void StopScanningForScale()
        {
            _isScanning = false;
        }

        private void ScaleStateUpdatedInternal(ScaleState state)
        {
            ConnectionState = state;
            ScaleStateChanged?.Invoke(this, state);
        }

        private void ScaleUpdatedInternal(ScaleMeasurement measurement)
        {
            ScaleUpdated?.Invoke(this, measurement);
        }

        private int GetRandomNumber()
        {
            var rnd = new Random();

            // Next(300) gives 0 to 299, so readings range from 30 to 329 grams.
            return rnd.Next(300) + 30;
        }
    }
}
