using System.IO;
using System.Reflection;

namespace ManagerNexoOnline.ClientApp.Common
{
    class FullPath
    {
        /// <summary>
        /// Paths are relative to the folder of the running assembly (ApplicationPath), since the
        /// Compact Framework has no current-directory concept.
        /// </summary>
        public string Get(string fileOrCatalog)
        {
            string pathexe = new ApplicationPath().Get();
            string fullPath = Path.Combine(pathexe, fileOrCatalog);
            return fullPath;
        }

        public string Get(string catalog, string file)
        {
            string pathexe = new ApplicationPath().Get();
            string fullPath = Path.Combine(pathexe, catalog);
            fullPath = Path.Combine(fullPath, file);
            return fullPath;
        }
    }
}
