/*
 * Abstract base describing a device: the constructor sets default values (unknown type, an empty
 * scanner, a BatteryWCE battery), which subclasses can replace through the protected setters while
 * also supplying SerialNumber. ShouldUse treats a device as usable only when SerialNumber yields a
 * non-empty string without throwing.
 */
using Lorrerio.DeviceInfo.Info.System;
using Lorrerio.DeviceInfo.Info.Battery;
using Lorrerio.DeviceInfo.Info.Scanner;
using System;
namespace Lorrerio.DeviceInfo
{
    public abstract class Device
    {
        private DeviceType _DeviceType;
        private IScanner _Scanner;
        private IBattery _Battery;

        #region Properties Type, Serial Number, Scanner, Battery

        public Device()
        {
            Type = Lorrerio.DeviceInfo.DeviceType.Unknown;
            Scanner = new ScannerEmpty();
            Battery = new BatteryWCE();
        }

        public DeviceType Type
        {
            get { return _DeviceType; }
            protected set { _DeviceType = value; }
        }

        public IScanner Scanner
        {
            get { return _Scanner; }
            protected set { _Scanner = value; }
        }

        public IScanner DisabledScanner
        {
            // Each read builds a new ScannerEmpty, independent of the Scanner property.
            get { return new ScannerEmpty(); }
        }

        public abstract String SerialNumber();

        public IBattery Battery
        {
            get { return _Battery; }
            protected set { _Battery = value; }
        }

        #endregion

        #region Operation System, Decision if should use

        public Boolean ShouldUse()
        {
            // Any exception from SerialNumber, including a null serial failing at Equals, ends up
            // as false.
            try
            {
                String serial = SerialNumber();

                if (!serial.Equals(string.Empty))
                {
                    return true;
                }
                else return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public OperationSystem OperationSystem()
        {
            // Not cached; the factory is asked on each call.
            return OperationSystemFactory.GetTypeOS();
        }

        #endregion
    }
}
