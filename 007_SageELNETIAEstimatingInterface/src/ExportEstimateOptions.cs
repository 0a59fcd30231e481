using System;
using System.Windows.Forms;
using System.Collections;
using PersistWindow = Sage.Windows.Forms.CompositeControls.PersistWindowStateComponent;
using Sage.ELNETIA.EstimatingInterface.Resources;
using Sage.Configuration;
using VelraZo.UserAccountControl;
using System.Globalization;

namespace Sage.ELNETIA.EstimatingInterface
{
	/// <summary>
    /// Form to get import options for a choosen estimate
	/// </summary>
	public partial class ExportEstimateOptions : Form
	{
	    private const string m_helpFilePath = @"tspath://shared/help/pj.chm";
	    private const string m_helpTopic = @"change_requests_wt/Change_Request_Import_Options_window.htm";

		#region Data

		private string m_estimateName;
        private string m_sortLevelXMLString;
		private string m_itemsXMLString;
		private bool m_importValid = false;
		private ArrayList m_sortLevelData = new ArrayList();
		private Hashtable m_sortLevelsArray = new Hashtable();
		private Hashtable m_wbsValueArray = new Hashtable();

		private string m_locationDesc = Strings.SortLevelLocation;

		EstimateImporter estimateImporter = new EstimateImporter();
		string m_jcJobId = null;

		#endregion Data

		#region Instance Accessors
		public string SortLevelXml
		{
			get
			{
				return m_sortLevelXMLString;
			}
		}

		public string ItemsXml
		{
			get
			{
				return m_itemsXMLString;
			}
		}

		public bool ImportValid
		{
			get
			{
				return m_importValid;
			}
		}
		#endregion Instance Accessors

		#region Construction

		public ExportEstimateOptions(string name, string jobId, string sortLevelXml)
		{
			InitializeComponent();

			this.m_estimateName = name;
			this.m_jcJobId = jobId;
            this.m_sortLevelXMLString = sortLevelXml;
		}
		#endregion Construction

		#region event handlers

		private void ExportEstimateOptions_Load(object sender, System.EventArgs e)
		{
		    // The dialog is shown from a COM call made by another process, so it is brought to the
		    // front explicitly.
		    NativeMethods.SetForegroundWindow(this.Handle);
			// ensure all descriptions are updated
			Sage.Business.ELNETIA.FormattingService formattingService = new Sage.Business.ELNETIA.FormattingService();

			this.Text = formattingService.ReplaceDescriptions(this.Text);
			this.ExplainationLabel.Text = formattingService.ReplaceDescriptions(this.ExplainationLabel.Text);
			this.MapCheckBox.Text = formattingService.ReplaceDescriptions(this.MapCheckBox.Text);
			this.SortLevelLabel.Text = formattingService.ReplaceDescriptions(this.SortLevelLabel.Text);
			this.WBSGroupBox.Text = formattingService.ReplaceDescriptions(this.WBSGroupBox.Text);
			this.AllWBSRadioButton.Text = formattingService.ReplaceDescriptions(this.AllWBSRadioButton.Text);
			this.SelectedWBSRadioButton.Text = formattingService.ReplaceDescriptions(this.SelectedWBSRadioButton.Text);

			try
			{
				// The location description is always index 0 and is added before the loader fills
				// in the remaining sort levels.
				m_sortLevelsArray.Add(m_locationDesc, 0);

			    // On a format mismatch the form closes from Load. The combo box is bound only
			    // after the data validates.
			    if (!estimateImporter.ValidateAndLoadSortLevels(this.SortLevelXml, m_sortLevelData, m_sortLevelsArray, m_wbsValueArray))
			    {
			        var strErrorFormatsDontMatch = formattingService.ReplaceDescriptions(Strings.ErrorFormatsDontMatch);

					MessageBox.Show( this, strErrorFormatsDontMatch, Strings.ImportMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
					Close();
					return;
				}

				this.SortLevelComboBox.DataSource = m_sortLevelData;
			}
			catch (Exception ex)
			{
			    string s = string.Format(CultureInfo.CurrentCulture, Strings.ErrorEstimateImporterError, m_estimateName, ex.Message);
			
				MessageBox.Show( this, s, Strings.ImportMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
				Close();
				return;
			}

            // setup help 
            InitializeHelp();
            // This must follow InitializeHelp, which replaces the designer's help provider. With a
            // Tag of "7", a control's page becomes the form topic followed by "#1908_7".
            SetHelpIds(this.Controls);
        }

        private void InitializeHelp()
        {
            this.helpProvider = new Sage.UI.Help.HelpProvider();
            this.helpProvider.FormHelpFile = m_helpFilePath;
            this.helpProvider.FormHelpTopicPage = m_helpTopic;
            this.helpProvider.Parent = this;
        }

        private void SetHelpIds(Control.ControlCollection controls)
        {
            // set HelpIds for all controls on window
            // iterate all controls on window. if the control is a tabControl or has child controls then we call ourselves
            // recursively in order to handle this control's children. otherwise we try to set the helpId for this control
            foreach (Control item in controls)
            {
                // Children are visited even when the parent has no Tag. This is how the WBS group
                // box controls get their pages.
                if (item.Controls.Count > 0)
                {
                    this.SetHelpIds(item.Controls);
                }

                if ((item.Tag != null) && 
                    (item.Tag is string) && 
                    !string.IsNullOrEmpty((string)item.Tag))
                {
                    this.helpProvider.SetHelpFile(item, null);
                    this.helpProvider.SetHelpPage(item, string.Format(CultureInfo.CurrentCulture, @"{0}#1908_{1}", this.helpProvider.FormHelpTopicPage, (string)item.Tag));
                }
            }
        }

		private void AllocateCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Can't mix Allocate and Matching - if they are allocating then they don't match any WBS value.
			SetContolStatus();
		}

		private void MapCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Can't mix Allocate and Matching - if matching we're matching all the entries to some WBS value
			// so you can't allocate
			SetContolStatus();
		}

		private void HelpBtn_Click(object sender, System.EventArgs e)
		{
            // display help
		    helpProvider.ShowFormHelp();
		}

		private void SelectedWBSRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			SetContolStatus();
		}

		private void SortLevelComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetContolStatus();
			// A previously chosen WBS value belongs to the old sort level's list, so it is
			// cleared.
			WBSTextBox.Text = string.Empty;
		}

		/// <summary>
		/// This is the single place that derives enabled state from the Allocate, Map, sort level
		/// and radio choices. Allocate and Map are never enabled together.
		/// </summary>
		private void SetContolStatus()
		{
			if (AllocateCheckBox.Checked == true)
			{
			 //If the allocate checkbox is selected, you can't map entries therefore you can't enable all the WBS Value controls.
				MapCheckBox.Enabled = false;
				SortLevelLabel.Enabled = false;
				SortLevelComboBox.Enabled = false;
				WBSGroupBox.Enabled = false;
				AllWBSRadioButton.Enabled = false;
				SelectedWBSRadioButton.Enabled = false;
				WBSTextBox.Enabled = false;
				WBSbtn.Enabled = false;

				if (MapCheckBox.Checked == true)
				{
					// Unchecking Map raises MapCheckBox_CheckedChanged and re-enters this method.
					// Allocate is still checked, so it takes this branch again and stops.
					MapCheckBox.Checked = false;
				}
			}
			else
			{
			 //The allocate checkbox is not checked, the Map\Sort Level checkbox is  enabled.
				MapCheckBox.Enabled = true;

				if (MapCheckBox.Checked == true)
				{
				 //if the Map\Sort Level checkbox is checked,
				 //1) Allocation check box is disabled.
				 //2) User can manually select Sort Levels from the combobox.
				 //  2a) If a SortLevel item is selected, the WBS value controls are enabled.
				 //	  2ai) if the WBS value radio list\textbox controls are enabled, there are different states the controls can be set.
					AllocateCheckBox.Enabled = false;
					SortLevelLabel.Enabled = true;
					SortLevelComboBox.Enabled = true;

					// While mapping with no sort level chosen, all WBS value controls stay
					// disabled.
					if (SortLevelComboBox.Text.Length != 0)
					{
					//2a) Enable the controls
						WBSGroupBox.Enabled = true;
						AllWBSRadioButton.Enabled = true;
						SelectedWBSRadioButton.Enabled = true;

						// 2ai) Radio button - if checked the textbox and dropdown list are enabled\visible otherwise they are
						//		not.
						if (SelectedWBSRadioButton.Checked == true)
						{
							WBSTextBox.Enabled = true;
							WBSbtn.Enabled = true;
						}
						else
						{
							WBSTextBox.Enabled = false;
							WBSbtn.Enabled = false;
						}
						//2ai) End

					}
					else
					{
					    WBSGroupBox.Enabled = false;
					    AllWBSRadioButton.Enabled = false;
					    SelectedWBSRadioButton.Enabled = false;
					    WBSTextBox.Enabled = false;
					    WBSbtn.Enabled = false;
					}
				}
				else
				{
					AllocateCheckBox.Enabled = true;
					SortLevelLabel.Enabled = false;
					SortLevelComboBox.Enabled = false;
					WBSGroupBox.Enabled = false;
					AllWBSRadioButton.Enabled = false;
					SelectedWBSRadioButton.Enabled = false;
					WBSTextBox.Enabled = false;
					WBSbtn.Enabled = false;
				}
				//2) End
			}
		}

		private void WBSbtn_Click(object sender, System.EventArgs e)
		{
			// Selected sort level value
            int slIndex = (int)m_sortLevelsArray[SortLevelComboBox.Text];
			WbsList theList = new WbsList(SortLevelComboBox.Text + " List", 
				(ArrayList)m_wbsValueArray[slIndex]);

			if (theList.ShowDialog(this) == DialogResult.OK)
			{
				WBSTextBox.Text = theList.SelectedValue;
			}
		}

		#endregion event handlers

		#region private methods

		private void Okbutton_Click(object sender, System.EventArgs e)
		{
			bool breakToThousandth = this.RoundCheckBox.Checked;
			bool allocateFromEstimate = this.AllocateCheckBox.Checked;
			bool mapEstimate = this.MapCheckBox.Checked;

			// Mapping without a chosen sort level is treated as no mapping.
			if ( mapEstimate && SortLevelComboBox.Text.Length == 0 )
				mapEstimate = false;

			int mapIndex = 0;
			string sortLevelName = string.Empty;
			string wbsValue = string.Empty;

			// See if they're mapping - if thay are then get some items
			if (mapEstimate == true)
			{
				// The index is one less than the list position. For example, the entry at position
				// 2 gives mapIndex 1. When not mapping, mapIndex stays 0.
				mapIndex = m_sortLevelData.IndexOf(SortLevelComboBox.Text) - 1;
				sortLevelName = SortLevelComboBox.Text;

				if (SelectedWBSRadioButton.Checked == true)
				{
					// With "all" selected, wbsValue stays empty.
					wbsValue = WBSTextBox.Text;
				}
			}

            //Fetch the import data from Sage Estimating
            if (! EstimatingWrapper.EnsureInitialized())
            {
                throw new InvalidOperationException("Error in ImportPEEstimate.Okbutton_Click:" + Environment.NewLine +
                    "The Sage Estimating, Project Management interface could not be initialized.");
            }

            string isImportedData = EstimatingWrapper.GetChangeRequestData(
                                        m_estimateName, 
                                        breakToThousandth, 
                                        allocateFromEstimate, 
                                        sortLevelName, 
                                        wbsValue);
            
            // The wrapper reports failure with an "ERROR:" prefix rather than an exception.
            // Okbutton's DialogResult is OK, so the dialog still closes with OK after this return.
            // The caller therefore relies on ImportValid staying false.
            if (isImportedData.StartsWith("ERROR:"))
            {
                string msg = "An error occurred while importing data from the estimate." +
                             Environment.NewLine + 
                             "Details:" + Environment.NewLine + 
                             isImportedData;
                MessageBox.Show(this.Parent, 
                                msg, 
                                Strings.ImportMessageBoxTitle, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
                return;
            }

			// ProcessEstimate sets m_importValid by reference. ItemsXml holds its result.
			m_itemsXMLString = estimateImporter.ProcessEstimate(m_estimateName, 
																m_jcJobId, 
																isImportedData,
																mapEstimate, 
																mapIndex, 
																SelectedWBSRadioButton.Checked, 
																WBSTextBox.Text,
																ref m_importValid,
																this);
		}

		/// <summary>
		/// CancelBtn's DialogResult is Cancel, so no code is needed to close the form.
		/// </summary>
		private void CancelBtn_Click(object sender, System.EventArgs e)
		{
		}

		private void ExplainationLabel_Click(object sender, System.EventArgs e)
		{
		}


		#endregion private methods
	}
}
