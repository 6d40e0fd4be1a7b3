/*
 * Wraps an HSM DecodeAssembly. Initialize creates it, hooks its decode event and turns on nine
 * EAN, Code 128 and UPC symbologies. Enable connects and Disable disconnects, each only on a state
 * change. Successful decodes made while enabled have CR and LF removed and go out with their code
 * id through GoodReadEvent. Enable needs Initialize first because it calls into the assembly.
 */
using System;
using HSM.Embedded.Decoding;

namespace Lorrerio.DeviceInfo.Info.Scanner
{
    class ScannerHoneywell60S : IScanner
    {
        private event ReadScannerDelegate _goodReadEvent;
        public event ReadScannerDelegate GoodReadEvent { add { _goodReadEvent += value; } remove { _goodReadEvent -= value; } }
        public bool IsEnabled { get; private set; }

        private DecodeAssembly _hsmDecodeAssembly = null;

        #region Initialize
        public ScannerHoneywell60S()
        {
            IsEnabled = false;
        }

        public void Initialize()
        {
            _hsmDecodeAssembly = new DecodeAssembly();
            _hsmDecodeAssembly.DecodeEvent += new DecodeAssembly.DecodeEventHandler(HsmDecodeAssembly_DecodeEvent);

            // enable symbology
            _hsmDecodeAssembly.SetDecoderProperty(DecodeAssembly.LinearCodes.EAN_13, 1);
            _hsmDecodeAssembly.SetDecoderProperty(DecodeAssembly.LinearCodes.EAN_8, 1);
            _hsmDecodeAssembly.SetDecoderProperty(DecodeAssembly.LinearCodes.CODE_128, 1);
            _hsmDecodeAssembly.SetDecoderProperty(DecodeAssembly.RetailCodes.UPC_A, 1);
            _hsmDecodeAssembly.SetDecoderProperty(DecodeAssembly.RetailCodes.UPC_A_2digit, 1);
            _hsmDecodeAssembly.SetDecoderProperty(DecodeAssembly.RetailCodes.UPC_A_5digit, 1);
            _hsmDecodeAssembly.SetDecoderProperty(DecodeAssembly.RetailCodes.UPC_E0, 1);
            _hsmDecodeAssembly.SetDecoderProperty(DecodeAssembly.RetailCodes.UPC_E0_2digit, 1);
            _hsmDecodeAssembly.SetDecoderProperty(DecodeAssembly.RetailCodes.UPC_E0_5digit, 1);
        }
        #endregion

        #region InitializeHsmDecode

        private void HsmDecodeAssembly_DecodeEvent(object sender, DecodeAssembly.DecodeEventArgs e)
        {
            // Failed decodes are dropped, and so are decodes that arrive while disabled; only a
            // successful decode while enabled reaches subscribers.
            if(e.ResultCode == DecodeAssembly.ResultCodes.SUCCESS) {
                if(IsEnabled == true) {
                    string barcode = e.Message.Replace("\r", "").Replace("\n", "");   // Remove carriage returns, line-feeds
                    string barcodeType = e.CodeId;                                  // human readable barcode-type
                    // Raised without a null check, so a handler must be subscribed before Enable.
                    _goodReadEvent(barcode, barcodeType);
                }
            }
        }
        #endregion

        public void Enable()
        {
            if(!IsEnabled) {
                // Connect runs only on the change from false to true, so a second Enable does not
                // connect twice.
                _hsmDecodeAssembly.Connect();
                IsEnabled = true;
            }
        }

        public void Disable()
        {
            if(IsEnabled) {
                _hsmDecodeAssembly.Disconnect();
                IsEnabled = false;
            }
        }

        public void Dispose()
        {
            // Disable first disconnects the assembly if it is enabled. When Dispose runs without
            // Initialize, IsEnabled is still false, so Disable does nothing and the null check
            // below skips the rest.
            Disable();

            if(_hsmDecodeAssembly != null) {
                _hsmDecodeAssembly.DecodeEvent -= new DecodeAssembly.DecodeEventHandler(HsmDecodeAssembly_DecodeEvent);
                _hsmDecodeAssembly.Dispose();
            }

            if (_goodReadEvent != null) {
                _goodReadEvent -= _goodReadEvent.Invoke;
            }
        }
    }
}
