using System;
using Microsoft.Win32;

namespace Sage.EstUserAccountControl.Settings
{
    /// <summary>
    /// The settings of the installed estimating program, read from the registry key its installer writes
    /// (HKLM\SOFTWARE\WOW6432Node\Sage\Estimating\&lt;version&gt;, value InstallationPath); the highest version counts.
    /// </summary>
    public class EstimatingSettings
    {
        private const string EstimatingKey = @"SOFTWARE\WOW6432Node\Sage\Estimating";
        private static readonly EstimatingSettings _settings = new EstimatingSettings();

        /// <summary>The settings of the installation.</summary>
        public static EstimatingSettings Settings
        {
            get { return _settings; }
        }

        /// <summary>
        /// The settings of a program of the installation; throws <see cref="InvalidOperationException"/> when no
        /// installation is registered.
        /// </summary>
        public ProgramSettings GetSettingsByName(string name)
        {
            using (RegistryKey estimating = Registry.LocalMachine.OpenSubKey(EstimatingKey))
            {
                string installationPath = null;
                Version highest = null;
                foreach (string versionName in estimating == null ? new string[0] : estimating.GetSubKeyNames())
                {
                    Version version;
                    if (!Version.TryParse(versionName, out version) || (highest != null && version <= highest))
                    {
                        continue;
                    }

                    using (RegistryKey key = estimating.OpenSubKey(versionName))
                    {
                        string path = key.GetValue("InstallationPath") as string;
                        if (!string.IsNullOrEmpty(path))
                        {
                            installationPath = path;
                            highest = version;
                        }
                    }
                }

                if (installationPath == null)
                {
                    throw new InvalidOperationException("The estimating program is not installed.");
                }

                return new ProgramSettings(name, installationPath);
            }
        }
    }
}
