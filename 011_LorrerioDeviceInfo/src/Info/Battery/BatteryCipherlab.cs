/*
 * Reads the Cipherlab backlight-control structure through GetBacklightCTL and returns its
 * usebattery field, cast to int, as the battery value.
 */
using Cipherlab.SystemAPI;

namespace Lorrerio.DeviceInfo.Info.Battery
{
    public class BatteryCipherlab : IBattery
    {
        public int Value()
        {
            Member.BklCtl BacklightCTL = new Member.BklCtl();
            Member.GetBacklightCTL(ref BacklightCTL);

            return (int)BacklightCTL.usebattery;
        }
    }
}
