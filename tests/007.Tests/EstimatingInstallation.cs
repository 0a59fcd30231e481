using System;
using System.IO;
using Microsoft.Win32;

namespace Estimating.Tests
{
    /// <summary>
    /// The estimating program's registry entries (HKLM\SOFTWARE\WOW6432Node\Sage\Estimating\&lt;version&gt;, value
    /// InstallationPath), kept in a registry of the tests' own (Mono's MONO_REGISTRY_PATH). The installation folder
    /// of this program holds the plug-in stand-in.
    /// </summary>
    internal static class EstimatingInstallation
    {
        private const string EstimatingKey = @"SOFTWARE\WOW6432Node\Sage\Estimating";

        static EstimatingInstallation()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "EstimatingTestsRegistry_" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>Registers exactly these versions, each with its installation folder.</summary>
        public static void Register(params string[][] versionsAndFolders)
        {
            Registry.LocalMachine.DeleteSubKeyTree(EstimatingKey, false);
            foreach (string[] entry in versionsAndFolders)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(EstimatingKey + @"\" + entry[0]))
                {
                    key.SetValue("InstallationPath", entry[1]);
                }
            }
        }

        /// <summary>Registers this program's folder as the one installed version (20.1).</summary>
        public static void RegisterOne()
        {
            Register(new[] { "20.1", AppDomain.CurrentDomain.BaseDirectory });
        }
    }
}
