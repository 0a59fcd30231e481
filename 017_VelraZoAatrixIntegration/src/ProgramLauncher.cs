/*
 * Starts the external AatrixForms.exe from a given install folder, always passing the vendor code,
 * to open the forms viewer, check for updates or run an update. Each public method first checks
 * that the executable exists, then builds an argument string and starts a process. Only the update
 * check waits for the process and turns its exit code into an eUpdateCheckResult. A static flag
 * shared by every instance makes a nested update check throw while one is already running.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace VelraZo.AatrixIntegration {
  public class ProgramLauncher {
    /// <summary>
    /// Static, so it guards update checks across all instances, including a call re-entered through
    /// the message pumping inside CheckForUpdates.
    /// </summary>
    private static bool checkingForUpdates = false;
    private string _aatrixLocation = null;
    private string _vendorCode = null;

    /// <summary>
    /// Used only by LaunchFormsViewer, which appends it as "/key" when it is not null or empty.
    /// </summary>
    public string Key { get; set; }

    public ProgramLauncher(string aatrixLocation, string vendorCode) {
      if (String.IsNullOrEmpty(aatrixLocation)) {
        throw new ArgumentOutOfRangeException("aatrixLocation", "Missing argument: aatrixLocation may not be null or empty.");
      }

      if (String.IsNullOrEmpty(vendorCode)) {
        throw new ArgumentOutOfRangeException("vendorCode", "Missing argument: vendorCode may not be null or empty.");
      }

      _aatrixLocation = aatrixLocation;
      _vendorCode = vendorCode;
    }

    public bool LaunchFormsViewer(string configurationFile) {
      if (String.IsNullOrEmpty(configurationFile)) {
        throw new ArgumentOutOfRangeException("configurationFile", "Missing argument: configurationFile may not be null or empty.");
      }

      string executablePath = Path.Combine(_aatrixLocation, "AatrixForms.exe");
      ValidateExecutablePath(executablePath);

      // For vendor code V1, config C:\a b\config.ini and key K this builds: /v V1 /cfg "C:\a
      // b\config.ini" /key K. Only the config path is quoted, so spaces in it survive.
      StringBuilder argBuilder = new StringBuilder();
      argBuilder.Append("/v " + _vendorCode + " ");
      argBuilder.Append("/cfg \"" + configurationFile + "\" ");
      
      if (!String.IsNullOrEmpty(Key)) {
        argBuilder.Append("/key " + Key);
      }

      ProcessStartInfo startInfo = new ProcessStartInfo();
      startInfo.FileName = executablePath;
      startInfo.Arguments = argBuilder.ToString();

      Process p = new Process();
      p.StartInfo = startInfo;

      // Returns as soon as the viewer starts; it does not wait for the viewer to exit.
      if (p.Start())
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public eUpdateCheckResult CheckForUpdates() {
      if (checkingForUpdates)
      {
        // A nested call throws with an empty message instead of starting a second check.
        throw new AatrixErrorException(string.Empty);
      }

      checkingForUpdates = true;

      eUpdateCheckResult retVal;
      try {
        string executablePath = Path.Combine(_aatrixLocation, "AatrixForms.exe");
        ValidateExecutablePath(executablePath);

        StringBuilder argBuilder = new StringBuilder();
        argBuilder.Append("/v " + _vendorCode + " ");
        argBuilder.Append("/update check");

        Process updateProcess = new Process();
        updateProcess.StartInfo.UseShellExecute = false;
        updateProcess.StartInfo.FileName = executablePath;
        updateProcess.StartInfo.Arguments = argBuilder.ToString();
        updateProcess.EnableRaisingEvents = true;

        if (updateProcess.Start())
        {
          // Polls every 50 ms and pumps Windows messages so the UI keeps responding while the
          // check runs.
          while (!updateProcess.HasExited)
          {
            Thread.Sleep(50);
            Application.DoEvents();
          }
          // The raw exit code is cast to the enum, so a code with no named member passes through
          // unchanged.
          retVal = (eUpdateCheckResult)updateProcess.ExitCode;
        }
        else
        {
          retVal = eUpdateCheckResult.Failure;
        }

      } finally {
        // The flag is cleared even if anything above throws.
        checkingForUpdates = false;
      }

      return retVal;
    }

    public void DoUpdate()
    {
      string executablePath = Path.Combine(_aatrixLocation, "AatrixForms.exe");
      ValidateExecutablePath(executablePath);

      StringBuilder argBuilder = new StringBuilder();
      argBuilder.Append("/v " + _vendorCode + " ");
      argBuilder.Append("/update");

      ProcessStartInfo startInfo = new ProcessStartInfo();
      startInfo.UseShellExecute = false;
      startInfo.FileName = executablePath;
      startInfo.Arguments = argBuilder.ToString();

      Process p = new Process();
      p.StartInfo = startInfo;
      // Starts the updater and returns without waiting for it to finish.
      p.Start();
    }

    /// <summary>
    /// Throws before any process starts, naming the folder rather than the full path.
    /// </summary>
    private void ValidateExecutablePath(string executablePath) {
      if (!File.Exists(executablePath)) {
        throw new FileNotFoundException("AatrixForms.exe not found in " + _aatrixLocation + " folder.");
      }
    }

    private void ValidateConfigurationFileExists(string configurationFilePath) {      
      if (!File.Exists(configurationFilePath)) {
        throw new FileNotFoundException("Specified configuration file (" + configurationFilePath + ") not found.");
      }
    }

  }
}
