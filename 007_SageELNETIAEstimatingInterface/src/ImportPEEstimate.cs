using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Sage.Configuration;
using Sage.ELNETIA.EstimatingInterface.Resources;
using VelraZo.UserAccountControl;


namespace Sage.ELNETIA.EstimatingInterface
{
	// define the functionality that the interface will provide and GUID Attributes needed for com interop
	[Guid("D44E1FA9-6698-4743-9A8F-FD3C892CFC50")] 
	[ComVisible(true)]
	[AutomationProxy(true)]
	[ProgId("ImportEstimate")]
	// note: description/name info comes from the IImportPEEstimate interface 
	
	// provides an implementation of IImportPEEstimate to allow comm from PJ and PE. allows 
	// importing of pe files (stored in PJ ELNETIA Integration folder) into PJ Project
	// note - in order to call data from other processes it is easiest to use com interop here
	public class ImportPEEstimate : IImportPEEstimate
	{
        /// <summary>
        /// Registers the shared folder with <see cref="LibraryManager"/> as a supplementary resolve directory
        /// </summary>
        static ImportPEEstimate()
        {
            // This runs once, before the first use of the class, so assemblies can be resolved
            // from the shared folder.
            LibraryManager.AddSupplementaryResolveDirectory(Paths.SharedFolder);
        }

		// called from PJ to communicate with this 'server'
		public bool StartImportProcess(string estimateToImport,  string jcJobId, string estXml, ref string pjXml)
		{
			// The method returns true only when the dialog closes with OK and the import was
			// valid.
			bool importSuccessful = false;
			WaitCursor theWaitCursor = new WaitCursor();
            // pjXml is reset here so that every false return leaves it empty.
            pjXml = "";

		    //Make sure Sage Estimating is running
            try
            {
                if (!EstimatingWrapper.EnsureInitialized())
                {
                    throw new InvalidOperationException("Error in ImportPEEstimate.StartImportProcess:" + Environment.NewLine +
                        "The Sage Estimating, Project Management interface could not be initialized.");
                }
            }
            catch (Exception ex)
            {
                string errMsg =  "The Estimate import process could not be started." +
                                 Environment.NewLine +
                                 "Details: " + Environment.NewLine + ex.Message;
                MessageBox.Show(errMsg);
                return false;
            }


            string strSortLevelData = EstimatingWrapper.GetEstimateSortLevels(estimateToImport);

		    // Errors arrive as text with an "ERROR:" prefix, not as exceptions.
		    if (strSortLevelData.StartsWith("ERROR:"))
            {
                string msg = "An error occurred while importing data from the estimate." +
                             Environment.NewLine + 
                             "Details:" +
                             Environment.NewLine + 
                             strSortLevelData;
                MessageBox.Show(msg, Strings.ImportMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		        return false;
            }

            //Show Options dialog
            ExportEstimateOptions optionsDialog = new ExportEstimateOptions(estimateToImport, jcJobId, strSortLevelData);

			// On Cancel, importSuccessful stays false and pjXml stays empty.
			if (optionsDialog.ShowDialog() == DialogResult.OK)
			{
				importSuccessful = optionsDialog.ImportValid;
				pjXml = optionsDialog.ItemsXml;
			}

		    optionsDialog.Dispose();
		    theWaitCursor.Dispose();

			return importSuccessful;
		}
	}
}
