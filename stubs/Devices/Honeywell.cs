// Stands in for the Honeywell SDKs (HSM.Embedded.*, HandHeldProducts.Embedded.*,
// Honeywell.WinCE.Network.RF80211) that 011's Honeywell devices and scanners and 005's
// Honeywell_WEH_60SWirelessDevice call. No Honeywell terminal here: every call that reaches the
// device fails as without its driver.
using System;
using Devices.Stubs;

namespace HSM.Embedded.Utility
{
    public static class UtilMethods
    {
        public static string GetModelNumber()
        {
            throw AbsentDevice.Error("HSM Utility");
        }

        public static string GetSerialNumber()
        {
            throw AbsentDevice.Error("HSM Utility");
        }
    }
}

namespace HSM.Embedded.Decoding
{
    public class DecodeAssembly : IDisposable
    {
        public enum ResultCodes { SUCCESS }
        public enum LinearCodes { EAN_13, EAN_8, CODE_128 }
        public enum RetailCodes { UPC_A, UPC_A_2digit, UPC_A_5digit, UPC_E0, UPC_E0_2digit, UPC_E0_5digit }

        public class DecodeEventArgs : EventArgs
        {
            public ResultCodes ResultCode;
            public string Message;
            public string CodeId;
        }

        public delegate void DecodeEventHandler(object sender, DecodeEventArgs e);
        public event DecodeEventHandler DecodeEvent;

        public void SetDecoderProperty(LinearCodes code, int value)
        {
            throw AbsentDevice.Error("HSM Decoding");
        }

        public void SetDecoderProperty(RetailCodes code, int value)
        {
            throw AbsentDevice.Error("HSM Decoding");
        }

        public void Connect()
        {
            throw AbsentDevice.Error("HSM Decoding");
        }

        public void Disconnect()
        {
        }

        public void Dispose()
        {
        }
    }
}

namespace HandHeldProducts.Embedded.Utility
{
    public static class UtilMethods
    {
        public static string GetSerialNumber()
        {
            throw AbsentDevice.Error("HandHeldProducts Utility");
        }
    }
}

namespace HandHeldProducts.Embedded.Decoding
{
    public class SymbologyConfigurator
    {
        public enum Symbologies { CODE128 }
    }

    public class DecodeAssembly : IDisposable
    {
        public enum ResultCodes { SUCCESS }

        public class DecodeEventArgs : EventArgs
        {
            public ResultCodes ResultCode;
            public string Message;
            public string CodeId;
        }

        public delegate void DecodeEventHandler(object sender, DecodeEventArgs e);
        public event DecodeEventHandler DecodeEvent;

        public void EnableSymbology(SymbologyConfigurator.Symbologies symbology, bool enable)
        {
            throw AbsentDevice.Error("HandHeldProducts Decoding");
        }

        public void Dispose()
        {
        }
    }
}

namespace HandHeldProducts.Embedded.Wireless
{
    public class RadioServices
    {
        public void GetLinkStatus(ref int status, ref int rssi, ref bool connected)
        {
            throw AbsentDevice.Error("HandHeldProducts Wireless");
        }
    }
}

namespace Honeywell.WinCE.Network.RF80211
{
    // 005 only imports this namespace.
    internal static class RF80211
    {
    }
}
