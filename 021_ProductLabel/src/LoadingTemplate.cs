using System.IO;
using System.Text;

namespace ProductLabel
{
    /// <summary>
    /// Reads a label template: the printer's own commands with markers where the fields go. The
    /// file is in code page 1250, as the printer takes it.
    /// </summary>
    public class LoadingTemplate
    {
        private readonly string _path;

        public LoadingTemplate(string path)
        {
            _path = path;
        }

        public string Get()
        {
            using (StreamReader reader = new StreamReader(_path, Encoding.GetEncoding(1250)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
