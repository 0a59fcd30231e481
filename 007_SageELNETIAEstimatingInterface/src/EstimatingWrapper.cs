/*
 * Static gateway to the estimating plug-in through one lazily created PJInterfaceProxy shared by
 * every caller. Each operation except IsEstimatingInstalled first calls EnsureInitialized, which
 * settles on an installed version. It keeps a version already selected, picks the only one
 * automatically, or asks the user when several exist. When no version can be settled, each
 * operation returns its empty value (false, an empty string, or nothing) without calling the proxy
 * further.
 */
using Sage.Estimating.ProjectManagementInterfaceProxy;

#region Imports
using System;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace Sage.ELNETIA.EstimatingInterface
{
    #region Classes

    internal class EstimatingWrapper
    {
        private static PJInterfaceProxy pjInterfaceProxyBacking;

        /// <summary>
        /// Only reads the version list, so it can be checked without selecting a version or showing
        /// a dialog.
        /// </summary>
        internal static bool IsEstimatingInstalled => ProjectManagementInterfaceProxy.Versions.Count > 0;

        internal static bool EnsureInitialized()
        {
            // A non-empty SelectedVersion means a choice was already made, so later calls do not
            // prompt again.
            if (!String.IsNullOrEmpty(ProjectManagementInterfaceProxy.SelectedVersion))
            {
                return true;
            }

            if (ProjectManagementInterfaceProxy.Versions.Count == 0)
            {
                return false;
            }

            // With exactly one version installed, it is selected without a dialog, and the result
            // is whatever SelectVersion reports.
            if (ProjectManagementInterfaceProxy.Versions.Count == 1)
            {
                var version = ProjectManagementInterfaceProxy.Versions.FirstOrDefault();
                return ProjectManagementInterfaceProxy.SelectVersion(version);
            }
            else
            {
                // With two or more versions, the user chooses. The dialog's own result is not
                // checked: SelectVersion with the form's SelectedVersion alone decides success.
                var win = new SelectEstimatingVersionForm(ProjectManagementInterfaceProxy.Versions);

                win.ShowDialog();

                return ProjectManagementInterfaceProxy.SelectVersion(win.SelectedVersion);
            }
        }

        public static string CreateEstimate(string strInitialName, string strJobID, string strProjectName)
        {
            if (!EnsureInitialized())
            {
                return string.Empty;
            }

            return ProjectManagementInterfaceProxy.CreateEstimate(strInitialName);
        }

        internal static bool SelectEstimate(out string estimatePath)
        {
            if (!EnsureInitialized())
            {
                estimatePath = string.Empty;

                return false;
            }

            // A null or empty path from the proxy counts as no selection and gives false.
            estimatePath = ProjectManagementInterfaceProxy.SelectEstimate();

            return !String.IsNullOrEmpty(estimatePath);
        }

        public static bool EstimateExists(string fullEstimateName)
        {
            if (!EnsureInitialized())
            {
                return false;
            }

            return ProjectManagementInterfaceProxy.EstimateExists(fullEstimateName);
        }

        public static void OpenEstimatingWindow(string fullEstimateName)
        {
            if (!EnsureInitialized())
            {
                return;
            }

            // With no name supplied, the user picks an estimate. If that also gives nothing, the
            // method returns quietly.
            if (String.IsNullOrEmpty(fullEstimateName))
            {
                fullEstimateName = ProjectManagementInterfaceProxy.SelectEstimate();
            }

            // abort if there is no name
            if (String.IsNullOrEmpty(fullEstimateName))
                return;

            // The plug-in answers a failure as text with an "ERROR:" prefix; it goes to the caller as an error.
            string opened = ProjectManagementInterfaceProxy.OpenEstimate(fullEstimateName);
            // The comparison is ordinal, so only an exact, case-sensitive prefix counts. Example:
            // the reply "ERROR: not found" becomes the exception message "not found" after
            // Substring(6) and Trim.
            if (opened != null && opened.StartsWith("ERROR:", StringComparison.Ordinal))
                throw new InvalidOperationException(opened.Substring(6).Trim());
        }

        public static bool ImportEstimate(string strEstimateName, string strJobID, out string ostrXML)
        {
            // Assigned first so the out parameter holds an empty string on every early return.
            ostrXML = "";

            if (!EnsureInitialized())
            {
                return false;
            }

            // no estimating file was selected.
            if (String.IsNullOrEmpty(strEstimateName))
            {
                return false;
            }

            try
            {
                // Requests the data with no rounding, no addon allocation and no extras mapping.
                // Any exception becomes false, with ostrXML still empty.
                ostrXML = ProjectManagementInterfaceProxy.GetChangeRequestData(strEstimateName, false, false, "", "");
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private static PJInterfaceProxy ProjectManagementInterfaceProxy
        {
            get
            {
                // The proxy is created on first use and then reused for the rest of the process,
                // so the selected version persists between calls.
                if (pjInterfaceProxyBacking == null)
                {
                    pjInterfaceProxyBacking = new PJInterfaceProxy();
                }

                return pjInterfaceProxyBacking;
            }
        }

        public static string GetChangeRequestData(
            string estimatePath,
            bool round,
            bool allocateAddons,
            string fieldToMapToExtras,
            string selectedExtraValue)
        {
            if (!EnsureInitialized())
            {
                return string.Empty;
            }

            // Passes the caller's rounding, addon and extras options straight through. Unlike
            // ImportEstimate, exceptions from the proxy are not caught here.
            return ProjectManagementInterfaceProxy.GetChangeRequestData(
                estimatePath,
                round,
                allocateAddons,
                fieldToMapToExtras,
                selectedExtraValue);
        }

        public static string GetEstimateSortLevels(string estimatePath)
        {
            if (!EnsureInitialized())
            {
                return string.Empty;
            }

            return ProjectManagementInterfaceProxy.GetEstimateSortLevels(estimatePath);
        }
    }
    #endregion
}
