// Stands in for the Datalogic SDKs (datalogic.datacapture, datalogic.pdc, datalogic.device,
// Datalogic.API) that 011's ScannerDatalogic and 005's DatalogicBattery / DatalogicWirelessDevice
// call. No Datalogic terminal here: every call that reaches the device fails as without its driver.
using System;
using Devices.Stubs;

namespace datalogic.datacapture
{
    public class ScannerEngine : IDisposable
    {
        public delegate void LaserEventHandler(ScannerEngine sender);
        public event LaserEventHandler GoodReadEvent;

        public string BarcodeDataAsText { get; private set; }
        public string BarcodeTypeAsText { get; private set; }

        public bool ScannerEnabled
        {
            get { return false; }
            set { throw AbsentDevice.Error("Datalogic datacapture"); }
        }

        public int ScanTimeout
        {
            set { throw AbsentDevice.Error("Datalogic datacapture"); }
        }

        public void Dispose()
        {
        }
    }

    public class Laser : ScannerEngine
    {
    }
}

namespace datalogic.pdc
{
    public class DLScannerSetup
    {
        public int setParameter(int parameter, int value)
        {
            throw AbsentDevice.Error("Datalogic pdc");
        }

        public int save()
        {
            throw AbsentDevice.Error("Datalogic pdc");
        }
    }
}

namespace datalogic.device
{
    public class Battery
    {
        public bool GetBatteryLevel(ref int level, ref bool chargerConnected)
        {
            throw AbsentDevice.Error("Datalogic device");
        }
    }
}

namespace Datalogic.API
{
    public static class Device
    {
        public static bool WiFiGetSignalQuality(out uint quality)
        {
            throw AbsentDevice.Error("Datalogic API");
        }
    }
}
