/*
 * Reads the battery charge on Windows CE by calling coredll's GetSystemPowerStatusEx into a
 * managed copy of the native status record, then returns its BatteryLifePercent byte. A failed
 * call returns 0, the same value as an empty battery.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.DeviceInfo.Info.Battery
{
    public class BatteryWCE : IBattery
    {
        public int Value()
        {
            int batteryLifePercent = 0;
            SYSTEM_POWER_STATUS_EX powerStatus = new SYSTEM_POWER_STATUS_EX();
            // Only a return of 1 is treated as success; any other result leaves the default of 0.
            if(GetSystemPowerStatusEx(powerStatus, false) == 1) {
                batteryLifePercent = (int)powerStatus.BatteryLifePercent;
            }
            return batteryLifePercent;
        }

        [DllImport("coredll", EntryPoint = "GetSystemPowerStatusEx")]
        private static extern UInt32 GetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX lpSystemPowerStatus, bool fUpdate);

        /// <summary>
        /// Fields mirror the native record in order and size; reordering or resizing any one of
        /// them shifts every later field the native call writes.
        /// </summary>
        public class SYSTEM_POWER_STATUS_EX
        {
            /// BYTE->unsigned char
            public byte ACLineStatus;

            /// BYTE->unsigned char
            public byte BatteryFlag;

            /// BYTE->unsigned char
            public byte BatteryLifePercent;

            /// BYTE->unsigned char
            public byte Reserved1;

            /// DWORD->unsigned int
            public uint BatteryLifeTime;

            /// DWORD->unsigned int
            public uint BatteryFullLifeTime;

            /// BYTE->unsigned char
            public byte Reserved2;

            /// BYTE->unsigned char
            public byte BackupBatteryFlag;

            /// BYTE->unsigned char
            public byte BackupBatteryLifePercent;

            /// BYTE->unsigned char
            public byte Reserved3;

            /// DWORD->unsigned int
            public uint BackupBatteryLifeTime;

            /// DWORD->unsigned int
            public uint BackupBatteryFullLifeTime;
        }
    }
}
