using System;
using System.Collections.Generic;
using System.Reflection;

namespace ProductLabel
{
    /// <summary>
    /// Fills a template: each marker is replaced by the value of the label field it stands for
    /// (prices with two decimals).
    /// </summary>
    public class LabelGenerator
    {
        private readonly Dictionary<string, string> _markers;

        public LabelGenerator(Dictionary<string, string> markers)
        {
            _markers = markers;
        }

        public void GetLabel(ILabelData data, ref string template)
        {
            foreach (KeyValuePair<string, string> marker in _markers)
            {
                PropertyInfo field = typeof(ILabelData).GetProperty(marker.Value);
                if (field == null)
                {
                    throw new ArgumentException("Nieznane pole etykiety: " + marker.Value);
                }
                template = template.Replace(marker.Key, GetText(field.GetValue(data, null)));
            }
        }

        private string GetText(object value)
        {
            if (value is decimal)
            {
                return ((decimal)value).ToString("0.00");
            }
            return value == null ? string.Empty : value.ToString();
        }
    }
}
