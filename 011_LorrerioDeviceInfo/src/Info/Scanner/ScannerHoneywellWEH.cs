/*
 * Wraps a HandHeldProducts DecodeAssembly for WEH devices. Initialize creates the assembly and
 * hooks its decode event. Unlike the 60S wrapper, Enable and Disable never connect or disconnect;
 * they switch the Code 128 symbology on or off, each only on a state change. Successful decodes
 * made while enabled have CR and LF removed and go out through GoodReadEvent with their code id.
 */
using System;
using HandHeldProducts.Embedded.Decoding;

namespace Lorrerio.DeviceInfo.Info.Scanner
{
    class ScannerHoneywellWEH : IScanner
    {
        private event ReadScannerDelegate _goodReadEvent;
        public event ReadScannerDelegate GoodReadEvent { add { _goodReadEvent += value; } remove { _goodReadEvent -= value; } }
        public bool IsEnabled { get; private set; }

        private DecodeAssembly _honeywellDecodeAssembly = null;

        #region Initialize
        public ScannerHoneywellWEH()
        {
            IsEnabled = false;
        }

        public void Initialize()
        {
            _honeywellDecodeAssembly = new DecodeAssembly();
            _honeywellDecodeAssembly.DecodeEvent += new DecodeAssembly.DecodeEventHandler(HoneywellDecodeAssembly_DecodeEvent);
        }
        #endregion

        #region InitializeHoneywellDecode

        private void HoneywellDecodeAssembly_DecodeEvent(object sender, DecodeAssembly.DecodeEventArgs e)
        {
            if(e.ResultCode == DecodeAssembly.ResultCodes.SUCCESS) {
                // Disable switches off only Code 128, so this check is what drops reads of any
                // other symbology while disabled.
                if(IsEnabled == true) {
                    string barcode = e.Message.Replace("\r", "").Replace("\n", "");   // Remove carriage returns, line-feeds
                    string barcodeType = e.CodeId;                                  // human readable barcode-type
                    _goodReadEvent(barcode, barcodeType);
                }
            }
        }
        #endregion

        public void Enable()
        {
            if(!IsEnabled) {
                // Enable needs Initialize first, or the assembly reference is still null.
                IsEnabled = true;
                _honeywellDecodeAssembly.EnableSymbology(SymbologyConfigurator.Symbologies.CODE128, true);
            }
        }

        public void Disable()
        {
            if(IsEnabled) {
                IsEnabled = false;
                _honeywellDecodeAssembly.EnableSymbology(SymbologyConfigurator.Symbologies.CODE128, false);
            }
        }

        public void Dispose()
        {
            // Turns Code 128 off if enabled before the handler is unhooked and the assembly
            // disposed; the null check lets Dispose run even when Initialize never did.
            Disable();

            if(_honeywellDecodeAssembly != null) {
                _honeywellDecodeAssembly.DecodeEvent -= new DecodeAssembly.DecodeEventHandler(HoneywellDecodeAssembly_DecodeEvent);
                _honeywellDecodeAssembly.Dispose();
            }

            if(_goodReadEvent != null) {
                _goodReadEvent -= _goodReadEvent.Invoke;
            }
        }
    }
}
