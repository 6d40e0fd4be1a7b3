/*
 * Notification kinds passed to IWatchingObject.Update, covering connection, wireless, battery, IP,
 * database and identification events. Values run from Timeout 0 to IdentificationError 12.
 */
namespace ManagerNexoOnline.ClientApp.Klasy
{
    public enum Message
    {
        Timeout,
		ErrorOccuredWhileConnectingToServer,
		WirelessNetworkInRangeNotify,
		WirelessNetworkOutOfRangeNotify,
		SignalLevelNotify,
		BatteryLevelNotify,
		ErrorReadingBatteryLevel,
		ObtainingIPAddressNotify,
		SettingParameters,
		TryingConnectToLocalDatabase,
		ErrorOccuredWhileTryingConnectToLocalDatabase,
		IdentificationSuccessfull,
		IdentificationError
    }
}
