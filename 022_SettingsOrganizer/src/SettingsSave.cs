using System.Collections.Generic;
using System.IO;

namespace Lorrerio.SettingsOrganizer
{
    public static class SettingsSave
    {
        /// <summary>
        /// Writes the settings to the file they were loaded from (or, never loaded, to a file named
        /// after their type).
        /// </summary>
        public static void Do(object settings)
        {
            string path = SettingsFile.GetPath(settings.GetType());
            var lines = new List<string>();

            foreach (var property in SettingsFile.GetProperties(settings.GetType()))
            {
                string value = SettingsFile.ToText(property, property.GetValue(settings, null));
                lines.Add(property.Name + "=" + value.Replace("\r", "").Replace("\n", ""));
            }

            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines.ToArray(), System.Text.Encoding.UTF8);
        }
    }
}
