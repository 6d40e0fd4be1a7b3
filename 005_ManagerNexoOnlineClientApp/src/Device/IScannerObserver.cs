/*
 * Callback that receives a scanned barcode as a string.
 */
namespace ManagerNexoOnline.ClientApp.Device
{
	interface IScannerObserver
	{
		void BarcodeReaded(string barcode);
	}
}
