using System.IO;

namespace Sage.EstUserAccountControl.Settings
{
    /// <summary>
    /// The settings of one program of the estimating installation.
    /// </summary>
    public class ProgramSettings
    {
        private readonly string _installationPath;

        /// <summary>Creates the settings of a program in an installation folder.</summary>
        public ProgramSettings(string name, string installationPath)
        {
            Name = name;
            _installationPath = installationPath;
        }

        /// <summary>The program's name, e.g. PEWin.</summary>
        public string Name { get; private set; }

        /// <summary>The full path of the program's executable: &lt;installation folder&gt;/&lt;name&gt;.exe.</summary>
        public string GetFullPathExe()
        {
            return Path.Combine(_installationPath, Name + ".exe");
        }
    }
}
