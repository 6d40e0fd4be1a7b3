/*
 * Single shared wrapper over the terminal's scanner that passes the barcode of each good read to
 * registered observers. GetInstance creates it on first use. TurnOn switches the hardware scanner
 * on and subscribes to its reads. TurnOff unsubscribes, switches the scanner off and disables the
 * external scanner application.
 */
using System.Collections.Generic;

using Transmission;
using ViewSettings;

namespace ManagerNexoOnline.ClientApp.Device
{
    class Scanner
    {
        #region pola
        private static Scanner _scannerInstance;
        private List<IScannerObserver> _observers;
        #endregion

        #region konstruktor
        private Scanner()
        {
            _observers = new List<IScannerObserver>();
        }
        #endregion

        #region obsluga zdarzen zdefiniowanych w Terminalu
        private void ScannerGoodReadEvent(string barcode, string barcodeType)
        {
            // The barcode type is dropped; observers only receive the barcode text.
            InformObservers(barcode);
        }
        #endregion

        #region metody

        public static Scanner GetInstance()
        {
            if (_scannerInstance == null)
            {
                _scannerInstance = new Scanner();
            }
            return _scannerInstance;
        }

        public void TurnOn()
        {
            Terminal.Instance.ScannerOn();
            Terminal.Instance.Scanner.GoodReadEvent += ScannerGoodReadEvent;
        }
        public void TurnOff()
        {
            Terminal.Instance.Scanner.GoodReadEvent -= ScannerGoodReadEvent;
            Terminal.Instance.ScannerOff();
            new ExternalScannerApplication().Disable();
        }
        #region observer

        public void AddObserver(IScannerObserver observer)
        {
            _observers.Add(observer);
        }

        public void RemoveObserver(IScannerObserver observer)
        {
            _observers.Remove(observer);
        }

        private void InformObservers(string barcode)
        {
            // Observers are called on a copy of the list, so one can add or remove observers
            // inside BarcodeReaded without breaking the foreach over the live list.
            List<IScannerObserver> observers = new List<IScannerObserver>(_observers);
            foreach (var observer in observers)
            {
                observer.BarcodeReaded(barcode);
            }
        }
        #endregion
        #endregion
    }
}
