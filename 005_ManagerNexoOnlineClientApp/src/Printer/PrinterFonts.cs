/*
 * Lists the file names found in the configured label-printer fonts folder.
 */
using System.Collections.Generic;
using System.IO;
using ManagerNexoOnline.ClientApp.Common;
namespace ManagerNexoOnline.ClientApp.Printer
{
    class PrinterFonts
    {
        public IEnumerable<string> Get()
        {
            var workPath = new FullPath().Get(Parametry.LabelPrinterFontsCatalog);
            var files = new string[] { };
            try
            {
                // Any error while reading the folder, such as a missing directory, leaves the list
                // empty instead of throwing.
                files = Directory.GetFiles(workPath);
            }
            catch
            {
                files = new string[]{ };
            }
            var result = new List<string>();
            foreach (var row in files)
            {
                // Only the file name is kept, without its directory, e.g. a file in the fonts
                // folder yields just "name.ext".
                var path = Path.GetFileName(row);
                result.Add(path);
            }
            return result;
        }
    }
}
