/*
 * Finds installed program versions in the 32-bit registry view under LocalMachine, loads the
 * interface DLL of one chosen version by reflection, and forwards calls to an instance of its
 * PJInterface type. ProgramFolders builds and caches a version-to-folder map, and SelectVersion or
 * SelectTestVersion uses it to load the assembly and create the instance. Each forwarding method
 * checks that state with ThrowIfUninitalized, looks up the target by name through GetMethod and
 * calls it with Invoke. SetEstimatesDbConnectionInfo is the one forwarder that selects a version
 * itself when none is selected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Threading;
using Microsoft.Win32;

namespace Sage.Estimating.ProjectManagementInterfaceProxy
{
    public class PJInterfaceProxy
    {
        private const string ProjectManagementInterfaceDll = "Sage.Estimating.ProjectManagementInterface.dll";

        /// <summary>
        /// Built on first read and then cached, so later registry or disk changes are not seen. A
        /// registry subkey name is kept only if it parses as a Version of at least 19.12, its
        /// InstallationPath value is non-empty and the DLL exists in that folder. For example
        /// "19.11" is skipped, while "19.12" and "20.1" are kept when their folders hold the DLL.
        /// </summary>
        public SortedDictionary<string, string> ProgramFolders
        {
            get
            {
                if (programFolders != null)
                {
                    return programFolders;
                }

                programFolders = new SortedDictionary<string, string>();
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Sage\Estimating", false);
                // With no Estimating key an empty map is cached, so every later read also returns
                // empty.
                if (key == null)
                {
                    return programFolders;
                }

                foreach (string versionString in key.GetSubKeyNames())
                {
                    Version version;
                    // Version.TryParse needs at least major and minor, so a bare name such as "19"
                    // is skipped.
                    if (Version.TryParse(versionString, out version) && version.Major >= 19)
                    {
                        // We are hardcoding 19.12 as the minimum version that contains the ProjectManagementInterface.
                        if (version.Major == 19 && version.Minor < 12)
                        {
                            continue;
                        }

                        RegistryKey subKey = key.OpenSubKey(versionString);
                        if (subKey != null)
                        {
                            string path = Convert.ToString(
                                subKey.GetValue("InstallationPath"),
                                CultureInfo.InvariantCulture);
                            if (!string.IsNullOrEmpty(path))
                            {
                                if (File.Exists(Path.Combine(path, ProjectManagementInterfaceDll)))
                                {
                                    programFolders.Add(versionString, path);
                                }
                            }
                        }
                    }
                }

                return programFolders;
            }
        }

        /// <summary>
        /// Returns a new list of the current keys on each call, so the caller's copy does not
        /// follow later changes to the map.
        /// </summary>
        public IReadOnlyCollection<string> Versions
        {
            get
            {
                // ReSharper disable once ExceptionNotDocumentedOptional
                return ProgramFolders?.Keys.ToList() ?? new List<string>();
            }
        }

        public string SelectedVersion { get; private set; } = string.Empty;

        /// <summary>
        /// Returns true only after the assembly is loaded and the instance created; each earlier
        /// check that fails clears SelectedVersion.
        /// </summary>
        public bool SelectVersion(string version)
        {
            Contract.Requires(Versions != null);
            Contract.Requires(programFolders != null);

            // Reading Versions builds the map through ProgramFolders, which is what makes
            // programFolders usable in the lookup below.
            if (!Versions.Contains(version))
            {
                SelectedVersion = string.Empty;

                return false;
            }

            string path = programFolders[version];
            // The folder and DLL are checked again because the map is cached and SelectTestVersion
            // can add a folder without the DLL check.
            if (!Directory.Exists(path))
            {
                SelectedVersion = string.Empty;

                return false;
            }

            string fileName = Path.Combine(path, ProjectManagementInterfaceDll);
            if (!File.Exists(fileName))
            {
                SelectedVersion = string.Empty;

                return false;
            }

            try
            {
                projectManagementInterfaceAssembly = Assembly.LoadFrom(fileName);
                // If the type is missing, GetType returns null and CreateInstance throws
                // ArgumentNullException, which the filter below turns into false.
                Type type = projectManagementInterfaceAssembly.GetType("Sage.Estimating.ProjectManagementInterface.PJInterface");

                projectManagementInterface = Activator.CreateInstance(type);
            }
            catch (Exception e) when (IsCatchableExceptionType(e))
            {
                // This path returns false without touching SelectedVersion, while the assembly
                // field may already hold the newly loaded assembly.
                return false;
            }

            // Set last, so ThrowIfUninitalized sees a version only once the instance exists.
            SelectedVersion = version;

            return true;
        }

        /// <summary>
        /// Uses the running assembly's major and minor as the key and the application's base
        /// directory as the folder; for example assembly version 21.3 selects "21.3" from that
        /// directory.
        /// </summary>
        public bool SelectTestVersion()
        {
            Version executableVersion = Assembly.GetExecutingAssembly().GetName().Version;
            string testVersion = FormattableString.Invariant($"{executableVersion.Major}.{executableVersion.Minor}");
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            if (ProgramFolders.ContainsKey(testVersion))
            {
                // Plain string comparison, so two spellings of the same folder count as different
                // and the entry is replaced.
                if (ProgramFolders[testVersion] != folder)
                {
                    ProgramFolders.Remove(testVersion);
                }
                else
                {
                    return SelectVersion(testVersion);
                }
            }

            ProgramFolders.Add(testVersion, folder);

            return SelectVersion(testVersion);
        }

        public void SetEstimatesDbConnectionInfo(object connectionInfo)
        {
            // Switches to the test version before forwarding only when no version is selected yet,
            // so an earlier SelectVersion choice is kept.
            if (string.IsNullOrEmpty(SelectedVersion))
            {
                // The result is ignored; if selection fails SelectedVersion stays empty and the
                // next call throws.
                SelectTestVersion();
            }

            ThrowIfUninitalized();
            MethodInfo method = GetMethod("SetEstimatesDbConnectionInfo");
            object[] parameters = { connectionInfo };
            method.Invoke(projectManagementInterface, parameters);
        }

        public bool EstimateExists(string fullEstimateName)
        {
            ThrowIfUninitalized();
            MethodInfo method = GetMethod("EstimateExists");
            object[] parameters = { fullEstimateName };
            // A null or non-bool result is reported as false.
            if (method.Invoke(projectManagementInterface, parameters) is bool result)
            {
                return result;
            }

            return false;
        }

        public string GetEstimates()
        {
            ThrowIfUninitalized();
            MethodInfo method = GetMethod("GetEstimates");
            object result = method.Invoke(projectManagementInterface, null);
            // Null and empty results both become string.Empty, so callers never get null here.
            if (result is string availableEstimates && !string.IsNullOrEmpty(availableEstimates))
            {
                return availableEstimates;
            }

            return string.Empty;
        }

        public string CreateEstimate(string estimateName)
        {
            ThrowIfUninitalized();
            object[] parameters = { estimateName };
            MethodInfo method = GetMethod("CreateEstimate");

            // Unlike the sort-level and change-request calls, a null or non-string result is
            // passed back as null; exceptions thrown by the target arrive wrapped in
            // TargetInvocationException by Invoke.
            return method.Invoke(projectManagementInterface, parameters) as string;
        }

        public string OpenEstimate(string fullEstimateName)
        {
            ThrowIfUninitalized();
            object[] parameters = { fullEstimateName };
            MethodInfo method = GetMethod("OpenEstimate");

            return method.Invoke(projectManagementInterface, parameters) as string;
        }

        public string SelectEstimate()
        {
            ThrowIfUninitalized();
            // An empty array matches the target's parameterless signature.
            object[] parameters = { };
            MethodInfo method = GetMethod("SelectEstimate");

            return method.Invoke(projectManagementInterface, parameters) as string;
        }

        public string GetEstimateSortLevels(string fullEstimateName)
        {
            ThrowIfUninitalized();
            // The name is checked before the method lookup, so an empty name fails even when the
            // target method is missing.
            if (string.IsNullOrEmpty(fullEstimateName))
            {
                throw new InvalidOperationException("The path of the estimate is null or empty.");
            }

            MethodInfo method = GetMethod("GetEstimateSortLevels");
            object[] parameters = { fullEstimateName };
            string result = method.Invoke(projectManagementInterface, parameters) as string;
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            return string.Empty;
        }

        public string GetChangeRequestData(
            string fullEstimateName,
            bool roundAccumulatedQuantities,
            bool allocateAddons,
            string fieldToMapToExtras,
            string selectedExtraValue)
        {
            ThrowIfUninitalized();
            if (string.IsNullOrEmpty(fullEstimateName))
            {
                throw new InvalidOperationException("The path of the estimate is null or empty.");
            }

            // Arguments are matched by position, so this order must follow the target method's
            // parameter order; the two bools are boxed.
            object[] parameters =
                { fullEstimateName, roundAccumulatedQuantities, allocateAddons, fieldToMapToExtras, selectedExtraValue };
            MethodInfo method = GetMethod("GetChangeRequestData");
            string result = method.Invoke(projectManagementInterface, parameters) as string;
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            return string.Empty;
        }

        /// <summary>
        /// Cached once so each filter check compares against ready Type objects.
        /// </summary>
        private static readonly Type StackOverflowType = typeof(StackOverflowException);
        private static readonly Type OutOfMemoryType = typeof(OutOfMemoryException);
        private static readonly Type ThreadAbortType = typeof(ThreadAbortException);
        private static readonly Type NullReferenceType = typeof(NullReferenceException);
        private static readonly Type AccessViolationType = typeof(AccessViolationException);
        private static readonly Type SecurityType = typeof(SecurityException);

        /// <summary>
        /// Decides which exceptions SelectVersion turns into a false result. The first five types
        /// are matched exactly, so their subclasses still count as catchable; SecurityException is
        /// matched with IsAssignableFrom, so its subclasses are excluded as well.
        /// </summary>
        private static bool IsCatchableExceptionType(Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException(nameof(exception));
            }

            Type type = exception.GetType();

            return type != StackOverflowType && type != OutOfMemoryType
                && type != ThreadAbortType && type != NullReferenceType
                && type != AccessViolationType && !SecurityType.IsAssignableFrom(type);
        }

        /// <summary>
        /// Looks up the type by name on every call and asks it for a public method with that name;
        /// Type.GetMethod throws AmbiguousMatchException when the name is overloaded.
        /// </summary>
        private MethodInfo GetMethod(string methodName)
        {
            ThrowIfUninitalized();
            MethodInfo method = projectManagementInterfaceAssembly.GetType("Sage.Estimating.ProjectManagementInterface.PJInterface")
                .GetMethod(methodName);
            if (method == null)
            {
                throw new InvalidOperationException($"The Project Management interface assembly does not have a {methodName} method.");
            }

            return method;
        }

        private void ThrowIfUninitalized()
        {
            // All three must be set; a version string alone is not enough.
            if (string.IsNullOrEmpty(SelectedVersion) || projectManagementInterfaceAssembly == null || projectManagementInterface == null)
            {
                throw new InvalidOperationException(
                    "The Estimating/Project Management interface has not been set up.");
            }
        }

        /// <summary>
        /// Null until ProgramFolders is first read.
        /// </summary>
        private SortedDictionary<string, string> programFolders;

        /// <summary>
        /// Set by SelectVersion; GetMethod reads the PJInterface type from it.
        /// </summary>
        private Assembly projectManagementInterfaceAssembly;

        /// <summary>
        /// The target of every Invoke call, created from the loaded PJInterface type.
        /// </summary>
        private object projectManagementInterface;
    }
}
