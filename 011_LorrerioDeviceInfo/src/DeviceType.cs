/*
 * Device kinds; members number implicitly from 0 in declaration order, so inserting one shifts
 * every later value except Unknown, pinned at 999.
 */
namespace Lorrerio.DeviceInfo
{
    public enum DeviceType
    {
        Datalogic,
        Motorola,
        Cipherlab,
        Unitech,
        Honeywell,
        Opticon7000,
        WinMobile,
        Casio,

        HoneywellWEH,
        Honeywell60S,

        Noname,
        Opticon,
        Argox,
        HandHeld,

        PC,
        QT6,
        QT6B,
        QT6B_RP,
        Psion7530,
        Symbol2800,
        DATALOGIC,
        HONEYWELL,
        WEH_60SRF,
        WEH_60SWIFI,

        Unknown = 999
    }
}
