/*
 * Lets the user pick an estimate file in a standard open-file dialog that starts in the estimating
 * user-data folder. The chosen path comes back through the ref parameter. A FileOk handler checks
 * the folder of the chosen file with EstimatingPathChecker and keeps the dialog open when that
 * check fails. Because of this, a true result always carries a path whose folder passed the check.
 */
using Sage.EstUserAccountControl.PathChecker;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sage.ELNETIA.EstimatingInterface
{
    [Guid("7BE830D5-6D9D-4334-8210-696607EE2C4F")]
    [ComVisible(true)]
    [AutomationProxy(true)]
    [ProgId("EstimateBrower")]
    public class EstimateBrowser : IEstimateBrowser
    {
        #region IEstimateBrowser Members

        /// <summary>
        /// On OK, fileName gets the picked path and the result is true. On cancel, fileName becomes
        /// an empty string and the result is false.
        /// </summary>
        public bool SelectEstimate(ref string fileName)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.AddExtension = true;
            dlg.DefaultExt = Resources.Strings.DefaultExtension;
            dlg.Title = Resources.Strings.BrowseDlgTitle;
            dlg.Filter = Resources.Strings.BrowseFilter;
            dlg.FilterIndex = 1;

            string userPath = Sage.Configuration.Paths.Estimating.GetUserDataPath(Configuration.EstimatingDataRegistryKey.v2012R1, Configuration.UserDataPath.Estimates);
            dlg.InitialDirectory = userPath;

            // The handler has to be attached before ShowDialog, or the dialog would accept a file
            // in any folder.
            dlg.FileOk += new System.ComponentModel.CancelEventHandler(selectEstimate_FileOk);

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                fileName = dlg.FileName;
                return true;
            }
            else
            {
                fileName = "";
                return false;
            }
        }

        /// <summary>
        /// Setting e.Cancel leaves the dialog open so the user can choose again; it does not close
        /// the dialog with a rejected path.
        /// </summary>
        private void selectEstimate_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            var directory = Path.GetDirectoryName(((OpenFileDialog)sender).FileName);
            var pathCheckOptions = new PathCheckOptions();
            pathCheckOptions.ResetOptions();
            // The options are reset and then set to exactly Local together with UserData before
            // the check runs.
            pathCheckOptions.Options = ComCallableWrappers.PathCheckFlags.Local | ComCallableWrappers.PathCheckFlags.UserData;

            var valid = EstimatingPathChecker.CheckPath(directory, pathCheckOptions);

            if (valid) return;

            e.Cancel = true;
        }

        #endregion
    }
}
