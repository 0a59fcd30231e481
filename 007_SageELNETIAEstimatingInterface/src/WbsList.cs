/*
 * A modal dialog that lists caller-supplied values and returns the one the user picks. The
 * ArrayList is bound as the list box data source. SelectedValue is filled with the list box text
 * when OK is clicked or an item is double-clicked, and stays null on Cancel. On Load, the
 * designer's help provider is replaced by one that points at the pj help file. Every control with
 * a non-empty string Tag is then given a help page anchored by that tag.
 * PersistWindowStateComponent saves and restores the window state under the settings names given.
 */
namespace Sage.ELNETIA.EstimatingInterface
{
    using Sage.Windows.Forms.CompositeControls;
    using Sage.UI.Help;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class WbsList : System.Windows.Forms.Form
    {
        private Button cancelBtn;
        private Button helpBtn;
        private Sage.UI.Help.HelpProvider helpProvider;
        private const string HelpFilePath = "tspath://shared/help/pj.chm";
        private const string HelpTopic = "change_requests_wt/List_window.htm";
        private ListBox listBox;
        private Button okBtn;
        private IContainer components;
        private PersistWindowStateComponent persistWindowStateComponent1;
        /// <summary>
        /// Stays null unless OK is clicked or a non-empty entry is double-clicked.
        /// </summary>
        private string selectedValue;
	
	    public string SelectedValue {
		    get { 
			    return selectedValue; 
		    }
	    }

        public WbsList(string title, ArrayList valueArray)
        {
            this.InitializeComponent();
            this.Text = title;
            this.listBox.DataSource = valueArray;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sage.ELNETIA.EstimatingInterface.WbsList));
            this.listBox = new System.Windows.Forms.ListBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.persistWindowStateComponent1 = new Sage.Windows.Forms.CompositeControls.PersistWindowStateComponent(this.components);
            this.helpBtn = new System.Windows.Forms.Button();
            this.helpProvider = new Sage.UI.Help.HelpProvider(this.components);
            this.SuspendLayout();
            resources.ApplyResources(this.listBox, "listBox");
            this.listBox.FormattingEnabled = true;
            this.helpProvider.SetHelpFile(this.listBox, null);
            this.helpProvider.SetHelpPage(this.listBox, null);
            this.listBox.MinimumSize = new System.Drawing.Size(237, 134);
            this.listBox.Name = "listBox";
            this.listBox.Tag = "1";
            this.listBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseDoubleClick);
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider.SetHelpFile(this.okBtn, null);
            this.helpProvider.SetHelpPage(this.okBtn, null);
            this.okBtn.Name = "okBtn";
            this.okBtn.Tag = "2";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider.SetHelpFile(this.cancelBtn, null);
            this.helpProvider.SetHelpPage(this.cancelBtn, null);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Tag = "3";
            this.cancelBtn.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.helpBtn, "helpBtn");
            this.helpProvider.SetHelpFile(this.helpBtn, null);
            this.helpProvider.SetHelpPage(this.helpBtn, null);
            this.helpBtn.Name = "helpBtn";
            this.helpBtn.Tag = "4";
            this.helpBtn.UseVisualStyleBackColor = true;
            this.helpBtn.Click += new System.EventHandler(this.helpBtn_Click);
            this.persistWindowStateComponent1.Form = this;
            this.persistWindowStateComponent1.PersistenceEnabled = true;
            this.persistWindowStateComponent1.SettingsFileName = "ListWBSWindowState";
            this.persistWindowStateComponent1.SettingsFolderName = "Sage.ELNETIA.EstimatingInterface";
            this.helpProvider.FormHelpFile = null;
            this.helpProvider.FormHelpTopicPage = null;
            this.helpProvider.Parent = null;
            this.AcceptButton = this.okBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.CausesValidation = false;
            this.Controls.Add(this.helpBtn);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.listBox);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WbsList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.WbsList_Load);
            this.ResumeLayout(false);
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // The OK button's DialogResult closes the dialog after this handler runs, so the value
            // is captured first.
            this.selectedValue = this.listBox.Text;
        }

        private void helpBtn_Click(object sender, EventArgs e)
        {
            this.OnHelpRequested(new HelpEventArgs(Control.MousePosition));
        }

        private void listBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Empty text is ignored, so a double-click does not close the dialog without a value.
            if (this.listBox.Text.Length > 0)
            {
                this.selectedValue = this.listBox.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void WbsList_Load(object sender, EventArgs e)
        {
            this.InitializeHelp();
            SetHelpIds(this.Controls);
        }

        private void InitializeHelp()
        {
            // This replaces the provider set up in InitializeComponent, so the designer's null
            // help settings have no effect from here on.
            this.helpProvider = new Sage.UI.Help.HelpProvider();
            this.helpProvider.FormHelpFile = HelpFilePath;
            this.helpProvider.FormHelpTopicPage = HelpTopic;
            this.helpProvider.Parent = this;
        }

        /// <summary>
        /// Walks child controls recursively, so tagged controls inside containers get help pages
        /// too.
        /// </summary>
        private void SetHelpIds(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control.Controls.Count > 0)
                {
                    this.SetHelpIds(control.Controls);
                }
                if ((control.Tag != null) && ((control.Tag is string) && !string.IsNullOrEmpty((string) control.Tag)))
                {
                    this.helpProvider.SetHelpFile(control, null);
                    // For example, the OK button with Tag "2" gets page
                    // "change_requests_wt/List_window.htm#1910_2".
                    this.helpProvider.SetHelpPage(control, string.Format(CultureInfo.CurrentCulture, "{0}#1910_{1}", new object[] { this.helpProvider.FormHelpTopicPage, (string) control.Tag }));
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the window-state component and the original
        /// help provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
