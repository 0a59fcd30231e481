// Stand-in for the suite manager COM server (tsGoldSuiteManager) with its object factory and factory
// manager. CreateObject makes the class whose ProgId attribute (or full name, or interop co-class name) is the asked name, from the
// loaded assemblies or the assemblies in the program's folder, as COM activation finds a registered server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Interop.tsDataConnection;
using Interop.tsFactoryManager;
using Interop.tsObjectFactory;

namespace Interop.tsObjectFactory
{
    /// <summary>Creates the suite's business objects by ProgID.</summary>
    public interface IObjectFactory
    {
        /// <summary>Creates the object registered under the ProgID.</summary>
        object CreateObject(string progId);
    }
}

namespace Interop.tsFactoryManager
{
    /// <summary>Initializes each object the factory creates.</summary>
    public interface IObjectInitializer
    {
        /// <summary>Initializes a newly created object.</summary>
        void InitializeObject(object target);
    }

    /// <summary>Manages the object factory's initializers.</summary>
    public interface IFactoryManager
    {
        /// <summary>Adds an initializer, run on every object created from then on.</summary>
        void AddInitializer(string progId, IObjectInitializer initializer);
    }
}

namespace Interop.tsGoldSuiteManager
{
    /// <summary>The suite manager: the data connection, the developer id and the object factory.</summary>
    public class SuiteManagerClass : IObjectFactory, IFactoryManager
    {
        private readonly Dictionary<string, IObjectInitializer> _initializers = new Dictionary<string, IObjectInitializer>();

        /// <summary>The company data connection the created objects work on.</summary>
        public IDataConnection DataConnection { get; set; }

        /// <summary>The developer id of the calling program.</summary>
        public string DeveloperID { get; set; }

        /// <summary>The factory manager (the suite manager itself; it is also the object factory).</summary>
        public IFactoryManager FactoryManager => this;

        /// <summary>Starts the suite's security for the connected company; needs the connection and developer id.</summary>
        public void InitializeSecurity()
        {
            if (DataConnection?.Database == null || string.IsNullOrEmpty(DeveloperID))
            {
                throw new COMException("The suite manager has no data connection or developer ID.");
            }
        }

        /// <inheritdoc />
        public void AddInitializer(string progId, IObjectInitializer initializer)
        {
            _initializers[progId] = initializer;
        }

        /// <inheritdoc />
        public object CreateObject(string progId)
        {
            Type type = FindType(AppDomain.CurrentDomain.GetAssemblies(), progId)
                ?? FindType(ProgramAssemblies(), progId)
                ?? throw new COMException("Class not registered: " + progId);
            ConstructorInfo withManager = type.GetConstructor(new[] { typeof(SuiteManagerClass) });
            object created = withManager != null ? withManager.Invoke(new object[] { this }) : Activator.CreateInstance(type);
            foreach (IObjectInitializer initializer in _initializers.Values.Where(i => !ReferenceEquals(i, created)))
            {
                initializer.InitializeObject(created);
            }

            // A class marked [ComVisible(true)] is handed out as COM activation gives it: a runtime callable
            // wrapper over the object's COM callable wrapper (so Marshal.ReleaseComObject accepts it).
            if (type.GetCustomAttribute<ComVisibleAttribute>()?.Value == true)
            {
                IntPtr unknown = Marshal.GetIUnknownForObject(created);
                created = Marshal.GetTypedObjectForIUnknown(unknown, typeof(ComObject));
                Marshal.Release(unknown);
            }

            return created;
        }

        /// <summary>The class of the runtime callable wrappers the factory hands out.</summary>
        [ComImport]
        [Guid("5C0D0C1E-7A52-4B1E-9E0A-3C1B2D4E5F60")]
        private class ComObject
        {
        }

        private static Type FindType(IEnumerable<Assembly> assemblies, string progId)
        {
            foreach (Assembly assembly in assemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }

                // As the interop assemblies name them, the co-class Vendor.Library.Name is Interop.Library.NameClass.
                string interopName = "Interop." + progId.Substring(progId.IndexOf('.') + 1) + "Class";
                Type match = types.FirstOrDefault(t => !t.IsAbstract && (t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId || t.FullName == progId || t.FullName == interopName));
                if (match != null)
                {
                    return match;
                }
            }

            return null;
        }

        private static IEnumerable<Assembly> ProgramAssemblies()
        {
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Assembly assembly = null;
                try
                {
                    assembly = Assembly.LoadFrom(file);
                }
                catch (BadImageFormatException)
                {
                }

                if (assembly != null)
                {
                    yield return assembly;
                }
            }
        }
    }
}

namespace Interop.tsComUtils
{
    /// <summary>The suite's COM string collection.</summary>
    public interface StringCollection : IEnumerable<string>
    {
        /// <summary>Adds a string.</summary>
        void Add(string item);

        /// <summary>The number of strings.</summary>
        int Count { get; }
    }

    /// <summary>The string collection co-class.</summary>
    public class StringCollectionClass : List<string>, StringCollection
    {
    }
}
