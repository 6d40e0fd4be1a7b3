/*
 * Encodes text to bytes with code page 1250 so the printer classes can transmit it.
 */
using System.Text;

namespace ManagerNexoOnline.ClientApp.Printer
{
    class StringToByteArray
    {
        public byte[] Convert(string item)
        {
            return System.Text.Encoding.GetEncoding(1250).GetBytes(item);
        }
    }
}
