using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace VelraZo.UserAccountControl
{
    /// <summary>
    /// Resolves assemblies the runtime cannot find from extra folders.
    /// </summary>
    public static class LibraryManager
    {
        private static readonly List<string> _folders = new List<string>();

        /// <summary>
        /// Adds a folder in which an assembly that cannot be found is looked for as &lt;name&gt;.dll.
        /// </summary>
        public static void AddSupplementaryResolveDirectory(string folder)
        {
            lock (_folders)
            {
                if (_folders.Count == 0)
                {
                    AppDomain.CurrentDomain.AssemblyResolve += Resolve;
                }

                if (!_folders.Contains(folder))
                {
                    _folders.Add(folder);
                }
            }
        }

        private static Assembly Resolve(object sender, ResolveEventArgs args)
        {
            string fileName = new AssemblyName(args.Name).Name + ".dll";
            lock (_folders)
            {
                foreach (string folder in _folders)
                {
                    string path = Path.Combine(folder, fileName);
                    if (File.Exists(path))
                    {
                        return Assembly.LoadFrom(path);
                    }
                }
            }

            return null;
        }
    }
}
