using System.IO;
using System.Reflection;

namespace ManagerNexoOnline.ClientApp.Common
{
    class FullPath
    {
        /// <summary>
        /// Paths are relative to the folder of the running assembly, read from CodeBase, since the
        /// Compact Framework has no current-directory concept.
        /// </summary>
        public string Get(string fileOrCatalog)
        {
            string pathexe = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            string fullPath = Path.Combine(pathexe, fileOrCatalog);
            return fullPath;
        }

        public string Get(string catalog, string file)
        {
            string pathexe = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            string fullPath = Path.Combine(pathexe, catalog);
            fullPath = Path.Combine(fullPath, file);
            return fullPath;
        }
    }
}
