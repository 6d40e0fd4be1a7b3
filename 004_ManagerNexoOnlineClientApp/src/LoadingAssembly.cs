/*
 * Finds an assembly by its exact full name. It first checks the assemblies already loaded into the
 * current application domain, so a match there is reused instead of being loaded again. Only when
 * none matches does it scan the files in the given directory and load the first one whose assembly
 * name matches. Every failure along the way is swallowed, and a null result means no assembly was
 * found.
 */
using System;
using System.IO;
using System.Reflection;

namespace ManagerNexoOnline.ClientApp
{
    class LoadingAssembly
    {
        public Assembly Load(string assemblyName, string path)
        {
            Assembly[] appAssemblies = AppDomain.CurrentDomain.GetAssemblies();

            for (int i = 0; i < appAssemblies.Length; ++i)
            {
                // This is an exact, case-sensitive string comparison, so version, culture and
                // public key token must all match.
                if (appAssemblies[i].FullName == assemblyName)
                {
                    return appAssemblies[i];
                }
            }

            return FindAssembliesInDirectory(assemblyName, path);
        }

        /// <summary>
        /// Checks the files in order and stops at the first match; subdirectories are not searched.
        /// </summary>
        private Assembly FindAssembliesInDirectory(string assemblyName, string directory)
        {
            string[] files = GetFilesFromDirectory(directory);

            foreach (string file in files)
            {
                Assembly assm;
                if (TryLoadAssemblyFromFile(file, assemblyName, out assm))
                {
                    return assm;
                }
            }

            return null;
        }

        private string[] GetFilesFromDirectory(string directory)
        {
            string[] files = new string[0];

            // A missing or unreadable directory gives an empty list, so the caller returns null
            // rather than throwing.
            try
            {
                files = Directory.GetFiles(directory);
            }
            catch
            {
                files = new string[0];
            }

            return files;
        }

        private bool TryLoadAssemblyFromFile(string file, string assemblyName, out Assembly assm)
        {
            try
            {
                // Assembly.LoadFile needs an absolute path, so a relative path is resolved first.
                file = new FileInfo(file).FullName;
                // Reading the assembly name throws for files that are not assemblies; the empty
                // catch below turns that into a skip.
                if (AssemblyName.GetAssemblyName(file).FullName == assemblyName)
                {
                    assm = Assembly.LoadFile(file);
                    return true;
                }
            }
            catch { }

            assm = null;
            return false;
        }
    }
}
