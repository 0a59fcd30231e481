// Stand-in for the data file manager COM server (tsDataFileManager) and its resolver (tsDataFileResolver):
// a manager holds the data file resources a task needs (abbreviation, open mode 0 read / 1 write, file code)
// and opens them, finding each file through the resolver in the folder the company's file locations give.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.tsFactoryManager;
using Interop.tsGoldSuiteManager;
using Sage.Business.ELNETIA;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace Interop.tsDataFileManager
{
    /// <summary>How records are secured.</summary>
    public enum RecordSecurityPolicyEnum
    {
        /// <summary>No record security.</summary>
        RecordSecurityNone,
    }

    /// <summary>How a file is opened.</summary>
    public enum OpenModeEnum
    {
        /// <summary>Normal open.</summary>
        OpenModeNormal,
    }

    /// <summary>How a file is shared.</summary>
    public enum ShareModeEnum
    {
        /// <summary>Normal sharing.</summary>
        ShareModeNormal,
    }

    /// <summary>A data file manager.</summary>
    public interface IDataFileManager
    {
    }

    /// <summary>The data file manager co-class.</summary>
    public interface DataFileManager : IDataFileManager
    {
    }

    /// <summary>A data file a task uses.</summary>
    [ComImport]
    [Guid("0B7E2A4C-5D1F-4E3A-8C6B-9D2E1F0A3B41")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDataFileResource
    {
        /// <summary>Names the file by abbreviation, open mode (0 read, 1 write) and file code.</summary>
        void InitDataFileResource(string abbreviation, short openMode, short fileCode);

        /// <summary>Sets how the file is opened.</summary>
        void SetFileMode(RecordSecurityPolicyEnum security, OpenModeEnum openMode, ShareModeEnum shareMode, bool exclusive);
    }

    /// <summary>The resources of a data file manager.</summary>
    public interface IDataFileManagerResources
    {
        /// <summary>The resource of the file; null when none was added.</summary>
        IDataFileResource FindDataFileResource(string abbreviation, short openMode, short fileCode);

        /// <summary>Creates and adds the resource of a file.</summary>
        void CreateAddResource(string abbreviation, short openMode, short fileCode);

        /// <summary>Adds a resource.</summary>
        void AddResource(IDataFileResource resource);
    }

    /// <summary>Opens a manager's data files.</summary>
    public interface IDataFileManagerControl
    {
        /// <summary>Opens the data files for a task.</summary>
        void OpenDataFiles(int taskId);
    }

    /// <summary>Finds the path of a data file.</summary>
    public interface IDataFileResolver
    {
        /// <summary>The path of the data file of an abbreviation.</summary>
        string ResolveDataFile(string abbreviation);
    }

    /// <summary>An object that needs a data file resolver.</summary>
    public interface IRequireDataFileResolver
    {
        /// <summary>Gives the object its resolver.</summary>
        void SetDataFileResolver(IDataFileResolver resolver);
    }

    /// <summary>An object that works on the files of a data file manager.</summary>
    public interface IRequireDataFileManager
    {
        /// <summary>Gives the object the manager.</summary>
        void SetDataFileManager(DataFileManager manager);
    }

    /// <summary>The initializer that hands a data file manager to the objects the factory creates.</summary>
    public interface IDataFileManagerInitializer
    {
        /// <summary>The manager handed out.</summary>
        DataFileManager DataFileManager { get; set; }
    }

    /// <summary>A data file resource (a COM object: the payroll code releases it as one).</summary>
    [ComVisible(true)]
    public class DataFileResourceClass : IDataFileResource
    {
        /// <summary>The file's abbreviation (e.g. PRT).</summary>
        public string Abbreviation { get; private set; }

        /// <summary>0 read, 1 write.</summary>
        public short OpenMode { get; private set; }

        /// <summary>The file code.</summary>
        public short FileCode { get; private set; }

        /// <inheritdoc/>
        public void InitDataFileResource(string abbreviation, short openMode, short fileCode)
        {
            Abbreviation = abbreviation;
            OpenMode = openMode;
            FileCode = fileCode;
        }

        /// <inheritdoc/>
        public void SetFileMode(RecordSecurityPolicyEnum security, OpenModeEnum openMode, ShareModeEnum shareMode, bool exclusive)
        {
        }
    }

    /// <summary>
    /// The data file manager: its resources, and the paths of the files it opened (a file opened for reading must
    /// exist; one opened for writing is created with its empty tables when missing).
    /// </summary>
    public class DataFileManagerClass : DataFileManager, IDataFileManagerResources, IDataFileManagerControl, IRequireDataFileResolver
    {
        private readonly List<DataFileResourceClass> _resources = new List<DataFileResourceClass>();
        private readonly Dictionary<string, string> _openFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private IDataFileResolver _resolver;

        /// <inheritdoc/>
        public IDataFileResource FindDataFileResource(string abbreviation, short openMode, short fileCode)
        {
            return _resources.FirstOrDefault(r => string.Equals(r.Abbreviation, abbreviation, StringComparison.OrdinalIgnoreCase) && r.OpenMode == openMode && r.FileCode == fileCode);
        }

        /// <inheritdoc/>
        public void CreateAddResource(string abbreviation, short openMode, short fileCode)
        {
            DataFileResourceClass resource = new DataFileResourceClass();
            resource.InitDataFileResource(abbreviation, openMode, fileCode);
            AddResource(resource);
        }

        /// <inheritdoc/>
        public void AddResource(IDataFileResource resource)
        {
            DataFileResourceClass added = resource as DataFileResourceClass;
            if (added == null)
            {
                // A COM object of this program: its COM callable wrapper leads back to the resource.
                IntPtr unknown = Marshal.GetIUnknownForObject(resource);
                added = (DataFileResourceClass)Marshal.GetObjectForIUnknown(unknown);
                Marshal.Release(unknown);
            }

            _resources.Add(added);
        }

        /// <inheritdoc/>
        public void SetDataFileResolver(IDataFileResolver resolver)
        {
            _resolver = resolver;
        }

        /// <inheritdoc/>
        public void OpenDataFiles(int taskId)
        {
            if (_resolver == null)
            {
                throw new COMException("The data file manager has no data file resolver.");
            }

            foreach (DataFileResourceClass resource in _resources)
            {
                string path = _resolver.ResolveDataFile(resource.Abbreviation);
                if (!File.Exists(path))
                {
                    if (resource.OpenMode == 0)
                    {
                        throw new COMException("The data file " + path + " could not be opened.");
                    }

                    CompanyStore.Open(Path.GetDirectoryName(path)).CreateFile(Path.GetFileName(path));
                }

                _openFiles[resource.Abbreviation] = path;
            }
        }

        /// <summary>The path of an open data file; null when the abbreviation's file is not open.</summary>
        public string GetOpenFile(string abbreviation)
        {
            string path;
            return _openFiles.TryGetValue(abbreviation, out path) ? path : null;
        }
    }

    /// <summary>Hands its data file manager to each created object that needs one.</summary>
    public class DataFileManagerInitializerClass : IDataFileManagerInitializer, IObjectInitializer
    {
        /// <inheritdoc/>
        public DataFileManager DataFileManager { get; set; }

        /// <inheritdoc/>
        public void InitializeObject(object target)
        {
            IRequireDataFileManager needs = target as IRequireDataFileManager;
            if (needs != null)
            {
                needs.SetDataFileManager(DataFileManager);
            }
        }
    }
}

namespace Interop.tsDataFileResolver
{
    using Interop.tsDataFileManager;

    /// <summary>The initializer that hands a data file resolver to the objects the factory creates.</summary>
    public interface IDataFileResolverInitializer
    {
        /// <summary>The resolver handed out.</summary>
        IDataFileResolver DataFileResolver { get; set; }
    }

    /// <summary>
    /// Finds the data files of the suite manager's company: each abbreviation's file (PRM master.prm, PRS
    /// system.prs, PRT new.prt, PRX batch.prx, GLM master.glm, JCM master.jcm) in the folder its file location names.
    /// </summary>
    public class DataFileResolverClass : IDataFileResolver
    {
        private static readonly Dictionary<string, string> _files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "PRM", "master.prm" },
            { "PRS", "system.prs" },
            { "PRT", "new.prt" },
            { "PRX", "batch.prx" },
            { "GLM", "master.glm" },
            { "JCM", "master.jcm" },
        };

        private readonly string _companyFolder;

        /// <summary>Creates the resolver for the suite manager's company.</summary>
        public DataFileResolverClass(SuiteManagerClass suiteManager)
        {
            _companyFolder = suiteManager.DataConnection.Database;
        }

        /// <inheritdoc/>
        public string ResolveDataFile(string abbreviation)
        {
            string name;
            if (!_files.TryGetValue(abbreviation, out name))
            {
                throw new COMException("Unknown data file " + abbreviation + ".");
            }

            string folder = new FileLocationServices(new AccountingConnectionInfo(_companyFolder, null, null)).GetDataFileLocation(abbreviation);
            return PervasiveFileOpener.FindFile(folder, name) ?? Path.Combine(folder, name);
        }
    }

    /// <summary>Hands its data file resolver to each created object that needs one.</summary>
    public class DataFileResolverInitializerClass : IDataFileResolverInitializer, IObjectInitializer
    {
        /// <inheritdoc/>
        public IDataFileResolver DataFileResolver { get; set; }

        /// <inheritdoc/>
        public void InitializeObject(object target)
        {
            IRequireDataFileResolver needs = target as IRequireDataFileResolver;
            if (needs != null)
            {
                needs.SetDataFileResolver(DataFileResolver);
            }
        }
    }
}

namespace Interop.tsAuthInterfaces
{
    /// <summary>The suite's record level security.</summary>
    public interface IRecordLevelSecurity
    {
    }
}
