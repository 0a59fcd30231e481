using System;
using System.Windows.Forms;
using System.IO;
using PersistWindow = Sage.Windows.Forms.CompositeControls.PersistWindowStateComponent;
using Sage.ELNETIA.EstimatingInterface.Resources;
using System.Globalization;


namespace Sage.ELNETIA.EstimatingInterface
{
	/// <summary>
	/// Lists the estimate files found in a folder.
	/// </summary>
	public partial class ListExistingFiles : System.Windows.Forms.Form
	{
	    private string listingFolder;
	    private const string HelpFilePath = @"tspath://shared/help/pj.chm";
	    private const string HelpTopic = @"change_requests_wt/Current_estimates_window.htm";

		public ListExistingFiles(string folder)
		{
			listingFolder = folder;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		// allow esc key to close the dialog
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) 
		{
			// The form has no CancelButton, so Escape is handled here. Returning true stops
			// further key processing.
			if (keyData == Keys.Escape ) 
			{
				this.Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void ListExistingFiles_Load(object sender, EventArgs e)
		{
			// The folder path is appended to the designer title.
			this.Text += listingFolder;
			// A missing folder leaves the list empty rather than throwing.
			if (Directory.Exists(listingFolder))
			{
				DirectoryInfo pjDir = new DirectoryInfo(listingFolder);
				// A three-letter extension pattern also matches longer extensions that begin with
				// "pee".
				FileInfo[] tmpList = pjDir.GetFiles("*.pee");

				foreach( FileInfo fi in tmpList)
				{
					// Names are listed without their extension.
					listBox.Items.Add(Path.GetFileNameWithoutExtension(fi.Name));
				}
			}

            // setup help 
            InitializeHelp();
		    // The listBox Tag "1" gives the page "#1909_1" on the form topic.
		    SetHelpIds(this.Controls);
        }

        private void InitializeHelp()
        {
            this.helpProvider = new Sage.UI.Help.HelpProvider();
            this.helpProvider.FormHelpFile = HelpFilePath;
            this.helpProvider.FormHelpTopicPage = HelpTopic;
            this.helpProvider.Parent = this;
        }

        private void SetHelpIds(Control.ControlCollection controls)
        {
            // set HelpIds for all controls on window
            // iterate all controls on window. if the control is a tabControl or has child controls then we call ourselves
            // recursively in order to handle this control's children. otherwise we try to set the helpId for this control
            foreach (Control item in controls)
            {
                if (item.Controls.Count > 0)
                {
                    this.SetHelpIds(item.Controls);
                }

                if ((item.Tag != null) && 
                    (item.Tag is string) && 
                    !string.IsNullOrEmpty((string)item.Tag))
                {
                    this.helpProvider.SetHelpFile(item, null);
                    this.helpProvider.SetHelpPage(item, string.Format(CultureInfo.CurrentCulture, @"{0}#1909_{1}", this.helpProvider.FormHelpTopicPage, (string)item.Tag));
                }
            }
        }
    }
}
