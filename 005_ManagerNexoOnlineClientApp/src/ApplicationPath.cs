/*
 * Returns the directory of the running assembly's code base; on Windows CE its first character is
 * dropped, and elsewhere any "file:\" or "file:" prefix is removed.
 */
namespace ManagerNexoOnline.ClientApp
{
    using System;
    using System.IO;
    using System.Reflection;

    public class ApplicationPath
    {
        public String Get()
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                path = path.Substring(1, path.Length - 1);
            }
            else
            {
                path = path.Replace("file:\\", "").Replace("file:", "");
            }
            return path;
        }
    }
}
