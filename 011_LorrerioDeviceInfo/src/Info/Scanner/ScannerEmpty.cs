/*
 * Scanner that does nothing: IsEnabled stays false, every method is empty, and GoodReadEvent
 * accepts handlers but is never raised, so subscribers receive no reads.
 */
namespace Lorrerio.DeviceInfo.Info.Scanner
{
    class ScannerEmpty : IScanner
    {
        private event ReadScannerDelegate _goodReadEvent;
        public event ReadScannerDelegate GoodReadEvent { add { _goodReadEvent += value; } remove { _goodReadEvent -= value; } }
        public bool IsEnabled { get; private set; }

        public ScannerEmpty()
        {
            IsEnabled = false;
        }

        public void Initialize()
        {
        }

        public void Enable()
        {
        }

        public void Disable()
        {
        }

        public void Dispose()
        {
        }
    }
}
