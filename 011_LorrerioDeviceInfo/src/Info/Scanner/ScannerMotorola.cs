/*
 * Wraps a Symbol EMDK Reader. Initialize creates the Reader and one text ReaderData buffer sized
 * for the maximum label, then enables the reader and sets its success beep. Enable hooks
 * ReadNotify and issues a read. Disable unhooks and flushes but leaves the reader enabled, so a
 * later Enable can restart it.
 */
using Symbol.Barcode;
using System;

namespace Lorrerio.DeviceInfo.Info.Scanner
{
    /// <summary>
    /// Symbol EMDK scanner: each read is a one-shot request that is re-armed after every read.
    /// </summary>
    class ScannerMotorola : IScanner
    {
        private event ReadScannerDelegate _goodReadEvent;
        public event ReadScannerDelegate GoodReadEvent { add { _goodReadEvent += value; } remove { _goodReadEvent -= value; } }
        public bool IsEnabled { get; private set; }

        private Reader _symbolBarcodeReader = null;
        private ReaderData _symbolBarcodeReaderData = null;
        /// <summary>
        /// Kept as one instance so the same handler can be removed and re-added on every restart.
        /// </summary>
        private EventHandler _systemEventHandler = null;

        public ScannerMotorola()
        {
            IsEnabled = false;
        }

        public void Initialize()
        {
            if(_symbolBarcodeReader == null) {
                InitializeSymbolReader();
            }
        }

        /// <summary>
        /// Returns false when a reader already exists; Initialize ignores the result because it
        /// checks the same condition first.
        /// </summary>
        private bool InitializeSymbolReader()
        {
            if(_symbolBarcodeReader != null) {
                return false;
            }

            _symbolBarcodeReader = new Reader();
            _symbolBarcodeReaderData = new ReaderData(ReaderDataTypes.Text, ReaderDataLengths.MaximumLabel);

            _systemEventHandler = new EventHandler(SymbolReader_ReadComplete);
            try {
                _symbolBarcodeReader.Actions.Enable();
                _symbolBarcodeReader.Parameters.Feedback.Success.BeepTime = 1;
            }
            catch {
                // Any setup failure tears down the reader and nulls it, but the method still
                // returns true. Later Enable calls then set IsEnabled without starting a read,
                // because StartSymbolReader finds no reader.
                StopAndDisableReader();
            }
            return true;
        }

        private void StopAndDisableReader()
        {
            StopSymbolReader();
            if(_symbolBarcodeReader != null) {
                _symbolBarcodeReader.Actions.Flush();
                _symbolBarcodeReader.Actions.Disable();
                _symbolBarcodeReader.Dispose();
                _symbolBarcodeReader = null;
            }

            if(_symbolBarcodeReaderData != null) {
                _symbolBarcodeReaderData = null;
            }
        }

        private void StopSymbolReader()
        {
            if(_symbolBarcodeReader != null) {
                // Unhooking first means no completion arriving after the flush can reach
                // SymbolReader_ReadComplete and queue another read.
                _symbolBarcodeReader.ReadNotify -= _systemEventHandler;
                _symbolBarcodeReader.Actions.Flush();
            }
        }

        public void Enable()
        {
            if(!IsEnabled) {
                StartSymbolReader();
                IsEnabled = true;
            }
        }

        public void Disable()
        {
            if(IsEnabled) {
                StopSymbolReader();
                IsEnabled = false;
            }
        }

        private void StartSymbolReader()
        {
            if(_symbolBarcodeReader != null && _symbolBarcodeReaderData != null) {
                // Removing before adding keeps exactly one subscription however often this runs,
                // so each completion calls the handler once.
                _symbolBarcodeReader.ReadNotify -= _systemEventHandler;
                _symbolBarcodeReader.ReadNotify += _systemEventHandler;
                // The null checks make this a no-op after a failed setup or after Dispose.
                _symbolBarcodeReader.Actions.Read(_symbolBarcodeReaderData);
            }
        }

        private void SymbolReader_ReadComplete(object sender, EventArgs e)
        {
            ReaderData readerData = _symbolBarcodeReader.GetNextReaderData();
            if(readerData.Result == Symbol.Results.SUCCESS) {
                SymbolHandleData(readerData);
            }
            // Queues the next read, after a failed read as well: Enable does nothing while the
            // scanner is enabled, so nothing else would re-arm it.
            StartSymbolReader();
        }

        private void SymbolHandleData(ReaderData readerData)
        {
            var barcode = readerData.Text.Replace("\r", "").Replace("\n", "");
            // The barcode type is the ToString of the reader data's Type, not a code id as in the
            // Honeywell wrappers.
            var barcodeType = readerData.Type.ToString();
            _goodReadEvent(barcode, barcodeType);
        }

        private void SymbolReaderForm_Activated(object sender, EventArgs e)
        {
            // Restarts only when no read is outstanding, so an activation never issues a second
            // request on the buffer.
            if(!_symbolBarcodeReaderData.IsPending) {
                StartSymbolReader();
            }
        }

        private void SymbolReaderForm_Deactivate(object sender, EventArgs e)
        {
            StopSymbolReader();
        }

        /// <summary>
        /// The request data and the reader are disposed, and the reader reference is cleared.
        /// </summary>
        public void Dispose()
        {
            // Disable first unhooks ReadNotify and flushes, so no completion reaches the handler
            // while the reader is being disposed.
            Disable();

            if(_symbolBarcodeReader != null) {
                _symbolBarcodeReaderData.Dispose();
                _symbolBarcodeReader.Actions.Disable();
                _symbolBarcodeReader.Dispose();
                _symbolBarcodeReader = null;
            }

            if(_goodReadEvent != null) {
                _goodReadEvent -= _goodReadEvent.Invoke;
            }
        }
    }
}
