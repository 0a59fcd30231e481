/*
 * Lets the user pick the destination data folder for a job move, and keeps the wizard from
 * advancing until that folder passes an ordered chain of checks. The text box is seeded once from
 * the last saved path and can also be filled from a folder browser. On Next,
 * ValidateDestinationFolder runs the checks in order: path shape, permissions, existence (with an
 * offer to create the folder), sameness with the source, database presence and file access,
 * alternate file locations, folder type, sections, custom fields and custom logs. It stops at the
 * first failure after showing a message box. Only a full pass saves the path through
 * RegistryHelper and lets the page close.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Sage.AOF;
using Sage.ELNETIA.PJMoveJobsBusiness;
using Sage.Windows.Forms;
using Sage.Logging;
using Utilities = Sage.ELNETIA.PJMoveJobsBusiness.Utilities;

namespace Sage.ELNETIA.PJMoveJobsForms
{
    public class DestinationPageUIElement : UIElementsBase
    {
        #region FormGen Settings
        //#FORMGEN
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel _topSpacerPanel;
        private System.Windows.Forms.Panel _destinationPnl;
        private System.Windows.Forms.Panel _destinationTxtPnl;
        /// <summary>
        /// Holds the typed destination path. After a successful validation it is rewritten with a
        /// trailing separator.
        /// </summary>
        private System.Windows.Forms.TextBox _destinationFolderTextbox;
        private System.Windows.Forms.Panel _destinationSpacerPnl;
        private System.Windows.Forms.Button _destinationBrowseBtn;
        private System.Windows.Forms.Label _labelExamples;
        private System.Windows.Forms.Label _labelExamplePhrase1;
        private System.Windows.Forms.Label _labelExamplePhrase2;
        private System.Windows.Forms.Label _labelNote;
        private System.Windows.Forms.Label _labelNotePhrase;
        //#FORMGEN
        #endregion
        /// <summary>
        /// public constructor of the DestinationPageUIElement class.
        /// </summary>
        /// <param name="workingSet"></param>
        public DestinationPageUIElement(object workingSet)
            : base(workingSet)
        {
            //
            // Required designer support
            //
            InitializeComponent();
            //
            // Set the description the wizard shows for this page
            //
            StringRetriever sr = new StringRetriever();
            // The designer placeholder texts are replaced here at construction, so they are never
            // shown.
            this.Description = sr.GetString(StringRetriever.ResourceName.SelectDestinationDescription);
            _labelExamples.Text = sr.GetString(StringRetriever.ResourceName.Label_Examples);
            _labelExamplePhrase1.Text = sr.GetString(StringRetriever.ResourceName.Label_ExamplePhrase1);
            _labelExamplePhrase2.Text = sr.GetString(StringRetriever.ResourceName.Label_ExamplePhrase2);
            _labelNote.Text = sr.GetString(StringRetriever.ResourceName.Label_Note);
            _labelNotePhrase.Text = sr.GetString(StringRetriever.ResourceName.Label_NotePhrase);
        }

        /// <summary>
        /// This function is called on the very first activation of the first non-static page in the wizard
        /// convenient point to display a welcome message, or ask the user to setup something before starting
        /// </summary>
        /// <returns>bool</returns>
        public override bool OnOneTimePreActivate()
        {
            // Runs only once, so the saved path seeds the box on the first showing only. Later
            // visits keep whatever the user has typed since.
            this._destinationFolderTextbox.Text = RegistryHelper.LastUsedDestinationDataFolderPath;
            return base.OnOneTimePreActivate();
        }

        private void _destinationBrowseBtn_Click(object sender, EventArgs e)
        {
            // Only OK copies the chosen path into the box. Cancelling leaves the current text
            // unchanged.
            FolderBrowserDialog folderDlg = new FolderBrowserDialog();
            DialogResult folderDlgResult = folderDlg.ShowDialog();
            if (DialogResult.OK == folderDlgResult)
            {
                this._destinationFolderTextbox.Text = folderDlg.SelectedPath;
            }
        }

        /// <summary>
        /// This function is called each time the user leaves the current page. Use it to run validations, 
        /// transfer data from the page to the document object (the object passed in using WorkingSetItem), etc.
        /// </summary>
        /// <param name="eDirection">Direction in which Page is being abandoned. (typically "Next" pr "Previous"). Note, if you abort
        /// the change, the value of IWizardElements2::Direction will be reset to last direction. You can use 
        /// this to override the last direction.
        /// </param>
        /// <returns>boolean. true if everything is fine, false if the user needs to stay on the current page</returns>
        public override bool OnElementDeactivate(ElementDeactivationDirection eDirection)
        {
            if (eDirection == ElementDeactivationDirection.edirNext)
            {
                // The wait cursor is restored below in every case, because the catch swallows any
                // exception from validation instead of rethrowing it.
                Cursor.Current = Cursors.WaitCursor;

                bool isValidDestinationFolder = false;
                try
                {
                    isValidDestinationFolder = this.ValidateDestinationFolder();
                }
                catch (Exception ex)
                {
                    // An unexpected exception is logged with its full text as details and shown as
                    // a generic destination error. The page then treats the folder as invalid and
                    // stays open.
                    StringRetriever strRetriever = new StringRetriever();
                    new LogEntry()
                    {
                        LogType = LogType.Debug,
                        Severity = LogSeverity.Error,
                        Task = strRetriever.GetString(StringRetriever.ResourceName.TaskName),
                        Message = strRetriever.GetString(StringRetriever.ResourceName.ERROR_Destination_LogMessage),
                        Details = ex.ToString()
                    }.Create();

                    this.DisplayError(strRetriever.GetString(StringRetriever.ResourceName.ERROR_DestinationFolderException), strRetriever.GetString(StringRetriever.ResourceName.ERROR_DestinationFolderException_MessageBoxTitle));
                    isValidDestinationFolder = false;
                }

                Cursor.Current = Cursors.Default;

                if (isValidDestinationFolder)
                {
                    // The path is saved only after a full pass, so a rejected path never becomes
                    // the next default. The saved text is the normalized form with a trailing
                    // separator, written back at the end of ValidateDestinationFolder.
                    RegistryHelper.LastUsedDestinationDataFolderPath = this._destinationFolderTextbox.Text;
                    return base.OnElementDeactivate(eDirection);
                }
                else
                {
                    // Returning false keeps the user on this page.
                    return false;
                }
            }
            else
            {
                // Previous and other directions skip validation entirely, so the user can always
                // leave backwards.
                return base.OnElementDeactivate(eDirection);
            }
        }

        /// <summary>
        /// Returns true only when every check passes. Each failure shows its own message box and
        /// returns false at once. Checks on disk use parentPath, which is the typed folder itself.
        /// For example, "D:\Data\Move" becomes "D:\Data\Move\" after adding the separator, and
        /// Path.GetDirectoryName of that gives "D:\Data\Move".
        /// </summary>
        private bool ValidateDestinationFolder()
        {
            StringRetriever strRetriever = new StringRetriever();
            // Only an exactly empty string is caught here. Whitespace-only input is left to the
            // later path checks.
            if (this._destinationFolderTextbox.Text == string.Empty)
            {
                string Message = strRetriever.GetString(StringRetriever.ResourceName.Error_SupplyDestinationFolder);
                string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_SupplyDestinationFolder_MsgBoxTitle);
                DisplayError(Message, MsgBoxTitle);
                return false;
            }

            string destinationPath = this._destinationFolderTextbox.Text;
            // The trailing separator makes Path.GetDirectoryName return the folder itself rather
            // than its parent.
            Sage.IO.PathUtils.AddTrailingSeparator(ref destinationPath);

            string parentPath = string.Empty;
            try
            {
                // The object is discarded: the constructor serves only as a syntax probe, since it
                // throws for malformed paths such as ones with invalid characters.
                DirectoryInfo dir = new DirectoryInfo(destinationPath);
            }
            catch (Exception e)
            {
                string Message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_InvalidFolder), this._destinationFolderTextbox.Text);
                string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_InvalidFolder_MsgBoxTitle);
                DisplayError(Message, MsgBoxTitle);
                Sage.Diagnostics.InfoTrace.WriteLine(this, e.Message);
                return false;
            }

            // For a bare drive root such as "D:\", GetDirectoryName returns null, so the user is
            // made to name a folder below the root.
            parentPath = Path.GetDirectoryName(destinationPath);
            if (parentPath == null || parentPath == string.Empty)
            {
                string Message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_DestinationMustBeNamedFolder), this._destinationFolderTextbox.Text);
                string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_DestinationMustBeNamedFolder_MsgBoxTitle);
                DisplayError(Message, MsgBoxTitle);
                return false;
            }

            if (Sage.IO.PathUtils.IsPath(parentPath) == false)
            {
                string Message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_InvalidFolder), this._destinationFolderTextbox.Text);
                string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_InvalidFolder_MsgBoxTitle);
                DisplayError(Message, MsgBoxTitle);
                return false;
            }

            // Outside UNC paths, the root must end in a separator. For "D:Data\", GetPathRoot
            // gives "D:", a drive-relative form that is rejected here.
            if (Sage.IO.PathUtils.IsPathUNC(parentPath) == false)
            {
                string rootPath = System.IO.Path.GetPathRoot(destinationPath);
                if (rootPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) == false &&
                    rootPath.EndsWith(System.IO.Path.AltDirectorySeparatorChar.ToString()) == false)
                {
                    string Message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_InvalidFolder), this._destinationFolderTextbox.Text);
                    string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_InvalidFolder_MsgBoxTitle);
                    DisplayError(Message, MsgBoxTitle);
                    return false;
                }
            }

            DirectoryInfo destinationFolder = new DirectoryInfo(parentPath);
            try
            {
                // Only called to probe permissions. A missing folder is allowed to pass so it can
                // be offered for creation below, and so is a platform without access lists (Mono);
                // any other failure means no access.
                destinationFolder.GetAccessControl();
            }
            catch (Exception e)
            {
                // Any other exception type, such as unauthorized access, ends validation with the
                // access-denied message.
                if (e as DirectoryNotFoundException == null && !(e is PlatformNotSupportedException))
                {
                    string Message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_AccessToPathDenied), parentPath);
                    string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_AccessToPathDenied_MsgBoxTitle);
                    DisplayError(Message, MsgBoxTitle);
                    Sage.Diagnostics.InfoTrace.WriteLine(this, e.Message);
                    return false;
                }
            }

            // For a missing folder the user is asked whether to create it. No returns false
            // without a further message, while Yes creates it and validation continues.
            if (destinationFolder.Exists == false)
            {
                string Message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_FolderDoesNotExist), parentPath);
                if (MessageBox.Show(this, Message, strRetriever.GetString(StringRetriever.ResourceName.Error_FolderDoesNotExist_MsgBoxTitle), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    try
                    {
                        destinationFolder.Create();
                    }
                    catch (Exception e)
                    {
                        string Message_1 = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_CannotCreateFolder), parentPath);
                        string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_CannotCreateFolder_MsgBoxTitle);
                        DisplayError(Message_1, MsgBoxTitle);
                        Sage.Diagnostics.InfoTrace.WriteLine(this, e.Message);
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // Runs after any creation, so a newly created folder also goes through the helper's
            // access-rights check.
            if (Utilities.DoesUserHaveAccessRights(parentPath) == false)
            {
                string Message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_AccessToPathDenied), parentPath);
                string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_AccessToPathDenied_MsgBoxTitle);
                DisplayError(Message, MsgBoxTitle);
                return false;
            }

            // The shared move data object, read from the working set by the same key the other
            // pages use.
            PJJobsMoveData moveData = (PJJobsMoveData)((WorkingSetV1)WorkingSetReference()).GetValue("IMoveData");

            // Check for the same source and destination
            if (Sage.IO.PathUtils.ArePathsSame(moveData.SourceFolderPath, destinationPath))
            {
                // The source is compared with destinationPath, which carries the added separator.
                // The message shows parentPath, the form without it.
                string Message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_DestinationSameAsSource), parentPath);
                string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_DestinationSameAsSource_MsgBoxTitle);
                DisplayError(Message, MsgBoxTitle);
                return false;
            }

            // The destination is stored in the shared move data before the checks below, which
            // receive only the working set. A later failure leaves it stored, and the next attempt
            // overwrites it.
            string newDestinationPath = this._destinationFolderTextbox.Text;
            Sage.IO.PathUtils.AddTrailingSeparator(ref newDestinationPath);
            moveData.DestinationFolderPath = newDestinationPath;

            if (Utilities.IsPervasiveOnDestination(WorkingSetReference()) == false)
            {
                string Message = strRetriever.GetString(StringRetriever.ResourceName.ERROR_Destination_NoPervasive);
                string MsgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.ERROR_Destination_NoPervasive_MessageBoxTitle);
                DisplayError(Message, MsgBoxTitle);
                return false;
            }
            else
            {
                // Opens the destination with the move's user name and password.
                // AreMoveJobsFilesAccessible receives it by reference, and on failure its GetError
                // and GetErrorTitle supply the message box text.
                Sage.Business.ELNETIA.PervasiveFileOpener pFileOpener = new Sage.Business.ELNETIA.PervasiveFileOpener(moveData.DestinationFolderPath, moveData.UserName, moveData.Password, false);
                if (pFileOpener != null)
                {
                    if (Utilities.AreMoveJobsFilesAccessible(WorkingSetReference(), ref pFileOpener, false) == false)
                    {
                        this.DisplayError(pFileOpener.GetError, pFileOpener.GetErrorTitle);
                        Sage.ELNETIA.PJMoveJobsBusiness.Utilities.ResetSourceConnection((WorkingSetV1)WorkingSetReference());
                        return false;
                    }
                }
            }

            // The source connection is reset on this path and on the failure path above, so it
            // happens whether or not the destination files were accessible.
            Sage.ELNETIA.PJMoveJobsBusiness.Utilities.ResetSourceConnection((WorkingSetV1)WorkingSetReference());
            bool srcIsAL = false;
            bool destIsAL = false;

            if (Utilities.AreThereAlternatePJFileLocationsInSource(WorkingSetReference()) == true)
            {
                srcIsAL = true;
            }
            if (Utilities.AreThereAlternatePJFileLocationsInDestination(WorkingSetReference()) == true)
            {
                destIsAL = true;
            }

            // Alternate file locations on either side block the move. The fragment names both
            // folders, only the source, or only the destination, depending on which checks were
            // true.
            if (srcIsAL || destIsAL)
            {
                string altType = string.Empty;

                if (srcIsAL && destIsAL == true)
                {
                    altType = strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_SourceAndDestFolders);
                }
                else if (srcIsAL)
                {
                    altType = strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_SourceFolder);
                }
                else
                {
                    altType = strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_DestFolder);
                }


                string message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_AlternateFilePaths), altType);
                string msgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_AlternateFilePaths_MsgBoxTitle);
                this.DisplayError(message, msgBoxTitle);
                return false;
            }

            Utilities.FolderType sf = Utilities.GetSourceFolderType(WorkingSetReference());
            Utilities.FolderType df = Utilities.GetDestinationFolderType(WorkingSetReference());
            // Source and destination must be of different folder types. For example, if both are
            // ARCHIVE, the message reads with the fragments AnArchive and Archive, followed by
            // Current as the type that would be needed.
            if (sf == df)
            {
                string sourceFolder, destFolder, type;
                if (sf == Utilities.FolderType.ARCHIVE)
                {
                    sourceFolder = string.Format(strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_AnArchive));
                    destFolder = string.Format(strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_Archive));
                    type = string.Format(strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_Current));
                }
                else
                {
                    sourceFolder = string.Format(strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_ACurrent));
                    destFolder = string.Format(strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_Current));
                    type = string.Format(strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_Archive));
                }

                string message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_LocationsSameType), sourceFolder, destFolder, type);
                string msgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_LocationsSameType_MsgBoxTitle);
                this.DisplayError(message, msgBoxTitle);
                return false;
            }

            if (Utilities.ValidateSections(WorkingSetReference()) == false)
            {
                string PJ = string.Empty;
                // The message wording covers contact sections too when "CN" is reported as
                // installed; otherwise it mentions job sections only.
                if (VelraZo.ApplicationAccessor.ApplicationAccessor.IsApplicationInstalled("CN"))
                {
                    PJ = string.Format(strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_JobAndContactSections));
                }
                else
                {
                    PJ = string.Format(strRetriever.GetString(StringRetriever.ResourceName.ERROR_FRAGMENT_JobSections));
                }

                string message = string.Format(strRetriever.GetString(StringRetriever.ResourceName.Error_SectionsDifferent), PJ);
                string msgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.Error_SectionsDifferent_MsgBoxTitle);
                this.DisplayError(message, msgBoxTitle);
                return false;
            }

            // Custom field definitions must match between the folders; otherwise the move is
            // refused.
            if (Utilities.AreCustomFieldsTheSame(WorkingSetReference()) == false)
            {
                string message = strRetriever.GetString(StringRetriever.ResourceName.ERROR_Destination_IncompatibleCustomFields);
                string msgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.ERROR_Destination_IncompatibleCustomFields_MessageBoxTitle);
                this.DisplayError(message, msgBoxTitle);
                return false;
            }

            // Custom log definitions must match as well; this is the last check before success.
            if (Utilities.AreCustomLogsTheSame(WorkingSetReference()) == false)
            {
                string message = strRetriever.GetString(StringRetriever.ResourceName.ERROR_Destination_IncompatibleCustomLogs);
                string msgBoxTitle = strRetriever.GetString(StringRetriever.ResourceName.ERROR_Destination_IncompatibleCustomLogs_MessageBoxTitle);
                this.DisplayError(message, msgBoxTitle);
                return false;
            }

            // On success the box shows the normalized path with its trailing separator, and this
            // is the text that OnElementDeactivate saves as the next default.
            this._destinationFolderTextbox.Text = destinationPath;
            return true;
        }

        /// <summary>
        /// Displays the error in a message box
        /// </summary>
        /// <param name="message"></param>
        /// <param name="msgBoxTitle"></param>
        private void DisplayError(string message, string msgBoxTitle)
        {
            StringRetriever sr = new StringRetriever();
            // The message box is modal, has only an OK button and is owned by this page, so it
            // returns once the user dismisses it.
            MessageBox.Show(this, message, msgBoxTitle, MessageBoxButtons.OK);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._topSpacerPanel = new System.Windows.Forms.Panel();
            this._destinationPnl = new System.Windows.Forms.Panel();
            this._destinationTxtPnl = new System.Windows.Forms.Panel();
            this._destinationFolderTextbox = new System.Windows.Forms.TextBox();
            this._destinationSpacerPnl = new System.Windows.Forms.Panel();
            this._destinationBrowseBtn = new System.Windows.Forms.Button();
            this._labelExamples = new System.Windows.Forms.Label();
            this._labelExamplePhrase1 = new System.Windows.Forms.Label();
            this._labelExamplePhrase2 = new System.Windows.Forms.Label();
            this._labelNote = new System.Windows.Forms.Label();
            this._labelNotePhrase = new System.Windows.Forms.Label();
            this._destinationPnl.SuspendLayout();
            this._destinationTxtPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // _topSpacerPanel
            // 
            this._topSpacerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._topSpacerPanel.Location = new System.Drawing.Point(0, 0);
            this._topSpacerPanel.Name = "_topSpacerPanel";
            this._topSpacerPanel.Size = new System.Drawing.Size(376, 21);
            this._topSpacerPanel.TabIndex = 0;
            // 
            // _destinationPnl
            // 
            this._destinationPnl.Controls.Add(this._destinationTxtPnl);
            this._destinationPnl.Controls.Add(this._destinationSpacerPnl);
            this._destinationPnl.Controls.Add(this._destinationBrowseBtn);
            this._destinationPnl.Dock = System.Windows.Forms.DockStyle.Top;
            this._destinationPnl.Location = new System.Drawing.Point(0, 21);
            this._destinationPnl.Name = "_destinationPnl";
            this._destinationPnl.Size = new System.Drawing.Size(376, 23);
            this._destinationPnl.TabIndex = 1;
            // 
            // _destinationTxtPnl
            // 
            this._destinationTxtPnl.Controls.Add(this._destinationFolderTextbox);
            this._destinationTxtPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._destinationTxtPnl.Location = new System.Drawing.Point(0, 0);
            this._destinationTxtPnl.Name = "_destinationTxtPnl";
            this._destinationTxtPnl.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._destinationTxtPnl.Size = new System.Drawing.Size(298, 23);
            this._destinationTxtPnl.TabIndex = 2;
            // 
            // _destinationFolderTextbox
            // 
            this._destinationFolderTextbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._destinationFolderTextbox.Location = new System.Drawing.Point(0, 2);
            this._destinationFolderTextbox.Name = "_destinationFolderTextbox";
            this._destinationFolderTextbox.Size = new System.Drawing.Size(298, 20);
            this._destinationFolderTextbox.TabIndex = 3;
            // 
            // _destinationSpacerPnl
            // 
            this._destinationSpacerPnl.Dock = System.Windows.Forms.DockStyle.Right;
            this._destinationSpacerPnl.Location = new System.Drawing.Point(298, 0);
            this._destinationSpacerPnl.Name = "_destinationSpacerPnl";
            this._destinationSpacerPnl.Size = new System.Drawing.Size(3, 23);
            this._destinationSpacerPnl.TabIndex = 4;
            // 
            // _destinationBrowseBtn
            // 
            this._destinationBrowseBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this._destinationBrowseBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._destinationBrowseBtn.Location = new System.Drawing.Point(301, 0);
            this._destinationBrowseBtn.Name = "_destinationBrowseBtn";
            this._destinationBrowseBtn.Size = new System.Drawing.Size(75, 23);
            this._destinationBrowseBtn.TabIndex = 5;
            this._destinationBrowseBtn.Text = "B&rowse...";
            this._destinationBrowseBtn.Click += new System.EventHandler(this._destinationBrowseBtn_Click);
            // 
            // _labelExamples
            // 
            this._labelExamples.AutoSize = true;
            this._labelExamples.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelExamples.Location = new System.Drawing.Point(4, 65);
            this._labelExamples.Name = "_labelExamples";
            this._labelExamples.Size = new System.Drawing.Size(108, 13);
            this._labelExamples.TabIndex = 6;
            this._labelExamples.Text = "string placeholder";
            // 
            // _labelExamplePhrase1
            // 
            this._labelExamplePhrase1.AutoSize = true;
            this._labelExamplePhrase1.Location = new System.Drawing.Point(21, 82);
            this._labelExamplePhrase1.Name = "_labelExamplePhrase1";
            this._labelExamplePhrase1.Size = new System.Drawing.Size(90, 13);
            this._labelExamplePhrase1.TabIndex = 7;
            this._labelExamplePhrase1.Text = "string placeholder";
            // 
            // _labelExamplePhrase2
            // 
            this._labelExamplePhrase2.AutoSize = true;
            this._labelExamplePhrase2.Location = new System.Drawing.Point(21, 95);
            this._labelExamplePhrase2.Name = "_labelExamplePhrase2";
            this._labelExamplePhrase2.Size = new System.Drawing.Size(90, 13);
            this._labelExamplePhrase2.TabIndex = 8;
            this._labelExamplePhrase2.Text = "string placeholder";
            // 
            // _labelNote
            // 
            this._labelNote.AutoSize = true;
            this._labelNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelNote.Location = new System.Drawing.Point(4, 125);
            this._labelNote.Name = "_labelNote";
            this._labelNote.Size = new System.Drawing.Size(108, 13);
            this._labelNote.TabIndex = 9;
            this._labelNote.Text = "string placeholder";
            // 
            // _labelNotePhrase
            // 
            this._labelNotePhrase.AutoSize = true;
            this._labelNotePhrase.Location = new System.Drawing.Point(21, 142);
            this._labelNotePhrase.Name = "_labelNotePhrase";
            this._labelNotePhrase.Size = new System.Drawing.Size(90, 13);
            this._labelNotePhrase.TabIndex = 10;
            this._labelNotePhrase.Text = "string placeholder";
            // 
            // DestinationPageUIElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._labelNotePhrase);
            this.Controls.Add(this._labelNote);
            this.Controls.Add(this._labelExamplePhrase2);
            this.Controls.Add(this._labelExamplePhrase1);
            this.Controls.Add(this._labelExamples);
            this.Controls.Add(this._destinationPnl);
            this.Controls.Add(this._topSpacerPanel);
            this.Name = "DestinationPageUIElement";
            this.Size = new System.Drawing.Size(376, 240);
            this._destinationPnl.ResumeLayout(false);
            this._destinationTxtPnl.ResumeLayout(false);
            this._destinationTxtPnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
