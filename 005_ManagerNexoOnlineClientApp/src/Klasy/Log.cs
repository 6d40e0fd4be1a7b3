/*
 * Writes one timestamped message to log.txt under the application path.
 */
using System;
using System.IO;
using System.Reflection;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    public class Log
    {
        public void Write(string komunikat)
        {
            try
            {
                // File.CreateText replaces the file on each call, so only the latest message
                // remains; any I/O failure is swallowed.
                using (StreamWriter sw = File.CreateText(new ApplicationPath().Get() + "\\" + "log.txt"))
                {
                    sw.WriteLine("Data: " + DateTime.Now.ToString());
                    sw.WriteLine("msg: " + komunikat);
                    sw.WriteLine("-----------------------");
                }
            }
            catch
            {
            }
        }
    }
}
