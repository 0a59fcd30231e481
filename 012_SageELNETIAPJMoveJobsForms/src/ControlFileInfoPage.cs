/*
 * Shows the company name and data-folder description for a job move, and captures the description
 * the user wants kept. On each activation it reads the shared move data from the working set under
 * "IMoveData" and refreshes the warning labels. It then picks one of two modes, based on whether
 * Ts_ctlExistInDestination reports a match. With a match, the destination's name and description
 * are shown read-only. Without one, the source company name is shown and the description is
 * editable. Moving forward stores the description text in the working set under
 * "DataFolderDescription" for later steps.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Sage.AOF;
using Sage.ELNETIA.PJMoveJobsBusiness;
using Sage.Windows.Forms;
using Interop.tsDataFolder;

namespace Sage.ELNETIA.PJMoveJobsForms
{
    public class ControlFileInfoPage : UIElementsBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label ABWarningText;
        private System.Windows.Forms.Label ABWarningTextTitle;

        /// <summary>
        /// Static, so every instance of the page shares one reader. It is used only to look up the
        /// company name and description for a folder path.
        /// </summary>
        private static DataFolderClass dataFolderClass = new DataFolderClass();
        /// <summary>
        /// Destination path that the description box was last cleared for. It starts empty, so the
        /// first editable activation clears the box unless the destination path is itself empty.
        /// </summary>
        string destPath = string.Empty;
        public ControlFileInfoPage(object workingSet)
            : base(workingSet)
        {
            //
            // Required designer support
            //
            InitializeComponent();
        }

        // Sets deescription and textbox states
        public override bool OnElementActivate()
        {
            PJJobsMoveData moveData = (PJJobsMoveData)((WorkingSetV1)WorkingSetReference()).GetValue("IMoveData");
            StringRetriever strRetriever = new StringRetriever();
            // Cleared on every activation so an earlier warning does not linger. The labels are
            // filled only when the source is a CURRENT folder and ABM_ExistInDestination is true.
            ABWarningText.Text = string.Empty;
            ABWarningTextTitle.Text = string.Empty;
            if (Utilities.GetSourceFolderType(WorkingSetReference()) == Utilities.FolderType.CURRENT && Utilities.ABM_ExistInDestination(moveData) == true)
            {
                ABWarningText.Text = string.Format(strRetriever.GetString(Sage.ELNETIA.PJMoveJobsBusiness.StringRetriever.ResourceName.ControlFileInfoPageABWillBeReplaced));
                ABWarningTextTitle.Text = string.Format(strRetriever.GetString(Sage.ELNETIA.PJMoveJobsBusiness.StringRetriever.ResourceName.ControlFileInfoPageABWillBeReplaced_MsgTitle));
            }

            // The destination already has a match, so both boxes show the destination's stored
            // values and are locked against editing.
            if (Utilities.Ts_ctlExistInDestination(moveData))
            {
                if (Utilities.GetSourceFolderType(WorkingSetReference()) == Utilities.FolderType.CURRENT)
                {
                    this.Description = strRetriever.GetString(StringRetriever.ResourceName.ControlFileInfoPageDescriptionHaveTS_CTLInArchive);
                }
                else
                {
                    this.Description = strRetriever.GetString(StringRetriever.ResourceName.ControlFileInfoPageDescriptionHaveTS_CTLInCurrent);
                }

                textBoxName.Enabled = false;
                textBoxDescription.Enabled = false;
                textBoxName.Text = dataFolderClass.GetCompanyName(moveData.DestinationFolderPath);

                textBoxDescription.Text = dataFolderClass.GetDataFolderDescription(moveData.DestinationFolderPath);
            }
            else
            {
                // No match: the name comes from the source folder, and only the description can be
                // edited.
                this.Description = strRetriever.GetString(StringRetriever.ResourceName.ControlFileInfoPageDescriptionNoTS_CTL);
                textBoxName.Enabled = false;
                textBoxDescription.Enabled = true;
                textBoxName.Text = dataFolderClass.GetCompanyName(moveData.SourceFolderPath);

                // clear the description
                if (moveData.DestinationFolderPath != destPath)
                {
                    // Only a changed destination wipes the typed description. Going back and
                    // returning with the same destination keeps the user's text.
                    textBoxDescription.Text = string.Empty;
                    destPath = moveData.DestinationFolderPath;
                }
            }

            return (base.OnElementActivate());
        }

        public override bool OnElementDeactivate(ElementDeactivationDirection eDirection)
        {
            // Only Next writes the description. Other directions return true without writing, so
            // the working set keeps any earlier value.
            if (eDirection == ElementDeactivationDirection.edirNext)
            {
                ((WorkingSetV1)WorkingSetReference()).SetValue("DataFolderDescription", this.textBoxDescription.Text);
            }

            return true;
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
            this.labelDescription = new System.Windows.Forms.Label();
            this.textBoxDescription = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.ABWarningText = new System.Windows.Forms.Label();
            this.ABWarningTextTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(13, 70);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(118, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Data Folder Description";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Location = new System.Drawing.Point(16, 86);
            this.textBoxDescription.MaxLength = 50;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(323, 20);
            this.textBoxDescription.TabIndex = 1;
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(13, 13);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(82, 13);
            this.labelName.TabIndex = 2;
            this.labelName.Text = "Company Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(16, 29);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(323, 20);
            this.textBoxName.TabIndex = 3;
            // 
            // ABWarningText
            // 
            this.ABWarningText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ABWarningText.AutoSize = true;
            this.ABWarningText.Location = new System.Drawing.Point(13, 142);
            this.ABWarningText.Name = "ABWarningText";
            this.ABWarningText.Size = new System.Drawing.Size(138, 13);
            this.ABWarningText.TabIndex = 4;
            this.ABWarningText.Text = "Place holder for AB warning";
            // 
            // ABWarningTextTitle
            // 
            this.ABWarningTextTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ABWarningTextTitle.AutoSize = true;
            this.ABWarningTextTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ABWarningTextTitle.Location = new System.Drawing.Point(13, 127);
            this.ABWarningTextTitle.Name = "ABWarningTextTitle";
            this.ABWarningTextTitle.Size = new System.Drawing.Size(194, 13);
            this.ABWarningTextTitle.TabIndex = 5;
            this.ABWarningTextTitle.Text = "Place holder for AB warning Title";
            // 
            // ControlFileInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ABWarningTextTitle);
            this.Controls.Add(this.ABWarningText);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.labelDescription);
            this.Name = "ControlFileInfoPage";
            this.Size = new System.Drawing.Size(376, 240);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }

}
