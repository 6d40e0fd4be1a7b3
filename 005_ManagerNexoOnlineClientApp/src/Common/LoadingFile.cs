/*
 * Reads a whole text file in the encoding given at construction and returns its content, or an
 * empty string when the read fails.
 */
namespace ManagerNexoOnline.ClientApp.Common
{
    using System;
    using System.IO;
    using System.Text;

    internal class LoadingFile
    {
        string _path;
        Encoding _encoding;

        public LoadingFile(string path, Encoding encoding)
        {
            this._path = path;
            this._encoding = encoding;
        }

        public string Load()
        {
            string contentOfFile = string.Empty;
            try
            {
                using (StreamReader reader = new StreamReader(this._path, this._encoding))
                {
                    contentOfFile = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
                // Any exception, such as a missing file or a bad path, gives an empty string, so
                // callers cannot tell a failed read from an empty file.
                contentOfFile = string.Empty;
            }

            return contentOfFile;
        }
    }
}
