/*
 * Builds the per-user folder ApplicationData\SampleVendor\<entry assembly name>, creates it when
 * it is missing and returns its path for files such as the log.
 */
namespace ManagerNexoOnline.ClientApp.Common
{
    using System;
    using System.Reflection;

    public static class UserAppDataPath
    {
        public static string Get()
        {
            string appdatapath = string.Empty;
            try
            {
                var attribute = typeof(AssemblyCompanyAttribute);
                Assembly entry = Assembly.GetEntryAssembly();
                object[] attributes = entry.GetCustomAttributes(attribute, false);
                // Index 0 throws when the entry assembly has no company attribute, and the catch
                // then leaves the starting value in place.
                var companyAttribute = (AssemblyCompanyAttribute)attributes[0];
                appdatapath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                appdatapath += @"\SampleVendor";
                appdatapath += @"\" + entry.GetName().Name;
                CreatePath(appdatapath);
            }
            catch
            {
            }
            // Any exception is swallowed, so callers get whatever path was built before the
            // failure.
            return appdatapath;
        }

        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders such as SampleVendor.
        /// </summary>
        static private void CreatePath(string path)
        {
            if (System.IO.Directory.Exists(path) == false)
            {
                System.IO.Directory.CreateDirectory(path);
            }
        }
    }
}
