/*
 * Wraps a Datalogic Laser scanner. Initialize must run first: it creates the Laser, hooks its
 * good-read event and writes two scanner parameters. Enable and Disable toggle the Laser's
 * ScannerEnabled only when IsEnabled actually changes. Each good read made while enabled has CR
 * and LF removed and goes out through GoodReadEvent.
 */
using datalogic.datacapture;
using System;
using datalogic.pdc;

namespace Lorrerio.DeviceInfo.Info.Scanner
{
    internal class ScannerDatalogic : IScanner
    {
        // Parameter#
        private const int SCAN_PARAM_KEYBOARD_EMULATION = 0x04000007;
        private const int SCAN_PARAM_SCAN_ALWAYS_ENABLED = 0x04000009;

        // parameter#, on/off values
        private const int SCAN_PARAM_DISABLE = 0;

        /// <summary>
        /// Raised without a null check, so a handler must be subscribed before any read arrives
        /// while the scanner is enabled.
        /// </summary>
        private event ReadScannerDelegate _goodReadEvent;
        public event ReadScannerDelegate GoodReadEvent { add { _goodReadEvent += value; } remove { _goodReadEvent -= value; } }
        public bool IsEnabled { get; private set; }

        Laser _datalogicDataCapture = null;

        public ScannerDatalogic()
        {
            IsEnabled = false;
        }

        public void Initialize()
        {
            _datalogicDataCapture = new Laser();

            // The laser starts enabled while IsEnabled is still false, so the handler drops reads
            // until the first Enable.
            _datalogicDataCapture.ScannerEnabled = true;
            _datalogicDataCapture.ScanTimeout = 2500;
            _datalogicDataCapture.GoodReadEvent += new ScannerEngine.LaserEventHandler(DatalogicDataCapture_GoodReadEvent);

            DLScannerSetup dlss = new DLScannerSetup();
            dlss.setParameter(SCAN_PARAM_KEYBOARD_EMULATION, SCAN_PARAM_DISABLE);
            dlss.setParameter(SCAN_PARAM_SCAN_ALWAYS_ENABLED, SCAN_PARAM_DISABLE);
            dlss.save();
        }

        private void Activate(bool isActive)
        {
            // Touches the hardware only on a real state change, so a repeated Enable or Disable
            // does nothing.
            if(IsEnabled != isActive) {
                _datalogicDataCapture.ScannerEnabled = isActive;
                IsEnabled = isActive;
            }
        }

        public void Enable()
        {
            Activate(true);
        }

        public void Disable()
        {
            Activate(false);
        }

        private void DatalogicDataCapture_GoodReadEvent(ScannerEngine sender)
        {
            if(!IsEnabled) {
                return;
            }

            // Example: "4006381333931\r\n" becomes "4006381333931".
            var barcode = sender.BarcodeDataAsText.Replace("\r", "").Replace("\n", "");
            var barcodeType = sender.BarcodeTypeAsText;
            _goodReadEvent(barcode, barcodeType);
        }

        public void Dispose()
        {
            Disable();

            if(_datalogicDataCapture != null) {
                _datalogicDataCapture.ScannerEnabled = false;
                // A new delegate for the same method and target compares equal, so this removes
                // the handler hooked in Initialize.
                _datalogicDataCapture.GoodReadEvent -= new ScannerEngine.LaserEventHandler(DatalogicDataCapture_GoodReadEvent);
                _datalogicDataCapture.Dispose();
            }

            if(_goodReadEvent != null) {
                _goodReadEvent -= _goodReadEvent.Invoke;
            }

            GC.SuppressFinalize(this);
        }
    }
}
