using System.Collections.Generic;
using System.Xml;

namespace ProductLabel
{
    /// <summary>
    /// Reads the markers file: which marker in a template stands for which label field, e.g.
    /// &lt;Markers&gt;&lt;Marker Field="ProductName"&gt;[NAZWA]&lt;/Marker&gt;&lt;/Markers&gt;.
    /// The result maps each marker text to the name of an ILabelData property.
    /// </summary>
    public class LoadingMarkers
    {
        private readonly string _path;

        public LoadingMarkers(string path)
        {
            _path = path;
        }

        public Dictionary<string, string> Get()
        {
            Dictionary<string, string> markers = new Dictionary<string, string>();
            XmlDocument document = new XmlDocument();
            document.Load(_path);
            foreach (XmlElement marker in document.GetElementsByTagName("Marker"))
            {
                markers[marker.InnerText] = marker.GetAttribute("Field");
            }
            return markers;
        }
    }
}
