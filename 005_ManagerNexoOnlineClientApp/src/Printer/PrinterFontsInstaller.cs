/*
 * Sends a font file to the label printer. The file is read as text from the configured fonts
 * catalog using code page 1250, encoded back to bytes with the same code page, and passed to a
 * transmitter built from TransmissionParameters. Any exception is recorded in IsError and Error
 * instead of being thrown.
 */
using Transmission;
using ManagerNexoOnline.ClientApp.Common;
using System.Text;

namespace ManagerNexoOnline.ClientApp.Printer
{
    class PrinterFontsInstaller
    {
        public bool IsError { get; private set; }
        public string Error { get; private set; }

        public void Install(string fontFileName)
        {
            try
            {
                var file = LoadAndGetFont(fontFileName);
                var commandArray = new StringToByteArray().Convert(file);
                var transmitter = GetTransmitter();
                transmitter.Send(commandArray);
            }
            catch(System.Exception ex)
            {
                ErrorOccured(ex.Message);
            }
        }

        private void ErrorOccured(string error)
        {
            IsError = true;
            Error = error;
        }

        private string LoadAndGetFont(string fontFileName)
        {
            var fontFullPath = new FullPath().Get(Parametry.LabelPrinterFontsCatalog, fontFileName);
            // Reading with the same code page that StringToByteArray uses lets the bytes
            // round-trip for characters that code page can represent.
            return new LoadingFile(fontFullPath, Encoding.GetEncoding(1250)).Load();
        }

        private ITransmitter GetTransmitter()
        {
            var transmissionParameters = new TransmissionParameters();
            var transmitter = new Transmission.Transmission(transmissionParameters).GetTransmitter();
            return transmitter;
        }
    }
}
