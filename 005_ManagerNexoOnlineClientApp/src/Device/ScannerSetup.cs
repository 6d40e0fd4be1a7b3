/*
 * Turns the shared scanner off when an external program handles scanning, otherwise turns it on.
 */
namespace ManagerNexoOnline.ClientApp.Device
{
    class ScannerSetup
    {
        public ScannerSetup(bool scannerHandledByExternalProgram)
        {
            if (scannerHandledByExternalProgram)
                Scanner.GetInstance().TurnOff();
            else
                Scanner.GetInstance().TurnOn();
        }
    }
}
