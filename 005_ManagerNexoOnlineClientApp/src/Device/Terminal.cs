/*
 * Holds one lazily created device from DeviceFactory and exposes its type, serial number,
 * operating system and scanner. A flag set by ScannerOn and cleared by ScannerOff decides whether
 * Scanner returns the live scanner or DisabledScanner.
 */
using System;
using Lorrerio.DeviceInfo;
using Lorrerio.DeviceInfo.Info.Scanner;
using Lorrerio.DeviceInfo.Info.System;

namespace ManagerNexoOnline.ClientApp.Device
{
    internal class Terminal : IDisposable
    {
        #region Private fields

        private static Terminal _instance;
        private Lorrerio.DeviceInfo.Device _device;
        private bool _useScanner;

        private Terminal()
        {
            _device = DeviceFactory.Create();
            // Starts with the scanner off, so Scanner returns DisabledScanner until ScannerOn is
            // called.
            ScannerOff();
        }

        #endregion

        #region Public

        public static Terminal Instance
        {
            get
            {
                // The constructor runs on first access, and later calls reuse that instance.
                if (_instance == null)
                {
                    _instance = new Terminal();
                }
                return _instance;
            }
        }

        public DeviceType Type
        {
            get { return _device.Type; }
        }

        public string SerialNumber
        {
            get { return _device.SerialNumber(); }
        }

        public OperationSystem OperatingSystem
        {
            get { return _device.OperationSystem(); }
        }

        public IScanner Scanner
        {
            get
            {
                if (_useScanner)
                {
                    return _device.Scanner;
                }
                
                return _device.DisabledScanner;
            }
        }

        /// <summary>
        /// Initializes and enables the scanner that Scanner returns from now on.
        /// </summary>
        public void ScannerOn()
        {
            _useScanner = true;
            _device.Scanner.Initialize();
            _device.Scanner.Enable();
        }

        public void ScannerOff()
        {
            _useScanner = false;
            _device.Scanner.Disable();
            _device.Scanner.Dispose();
        }

        /// <summary>
        /// Acts on whichever scanner Scanner currently returns, so after ScannerOff it disables and
        /// disposes DisabledScanner rather than the live one.
        /// </summary>
        public void Dispose()
        {
            Scanner.Disable();
            Scanner.Dispose();
        }
        #endregion
    }
}
