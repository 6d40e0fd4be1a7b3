using System;
using System.IO;
using System.Linq;

namespace Lorrerio.SettingsOrganizer
{
    public static class SettingsLoad
    {
        /// <summary>
        /// Reads the settings saved under fileName. Without a file, and for every property the file
        /// does not name, the values that a new T holds stay.
        /// </summary>
        public static T Get<T>(string fileName)
        {
            T settings = (T)Activator.CreateInstance(typeof(T), true);
            string path = SettingsFile.GetPath(typeof(T), fileName);

            if (!File.Exists(path))
            {
                return settings;
            }

            var properties = SettingsFile.GetProperties(typeof(T)).ToList();

            foreach (string line in File.ReadAllLines(path, System.Text.Encoding.UTF8))
            {
                int separator = line.IndexOf('=');
                if (separator < 0)
                {
                    continue;
                }

                string name = line.Substring(0, separator);
                string value = line.Substring(separator + 1);

                var property = properties.FirstOrDefault(p => p.Name == name);
                if (property != null)
                {
                    property.SetValue(settings, SettingsFile.FromText(property, value), null);
                }
            }

            return settings;
        }
    }
}
