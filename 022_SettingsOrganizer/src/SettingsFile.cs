using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Lorrerio.SettingsOrganizer
{
    /// <summary>
    /// The settings of one program as a plain text file in the user's application-data folder:
    /// one "Property=Value" line for each public property that can be both read and written.
    /// The file name is the one given at load and is remembered for the settings' type, so a save
    /// goes back to the same file.
    /// </summary>
    static class SettingsFile
    {
        private static readonly Dictionary<Type, string> _fileNames = new Dictionary<Type, string>();

        public static string GetPath(Type settingsType, string fileName = null)
        {
            lock (_fileNames)
            {
                if (fileName != null)
                {
                    _fileNames[settingsType] = fileName;
                }
                else if (!_fileNames.TryGetValue(settingsType, out fileName))
                {
                    fileName = settingsType.Name;
                }
            }

            string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(folder, fileName);
        }

        public static IEnumerable<PropertyInfo> GetProperties(Type settingsType)
        {
            foreach (PropertyInfo property in settingsType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    yield return property;
                }
            }
        }

        public static string ToText(PropertyInfo property, object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            return TypeDescriptor.GetConverter(property.PropertyType).ConvertToString(null, CultureInfo.InvariantCulture, value);
        }

        public static object FromText(PropertyInfo property, string text)
        {
            return TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(null, CultureInfo.InvariantCulture, text);
        }
    }
}
