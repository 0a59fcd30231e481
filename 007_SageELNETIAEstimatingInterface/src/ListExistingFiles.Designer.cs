namespace Sage.ELNETIA.EstimatingInterface
{
	partial class ListExistingFiles
	{
		private System.ComponentModel.IContainer components;
		private Sage.UI.Help.HelpProvider helpProvider;
		private Sage.Windows.Forms.CompositeControls.PersistWindowStateComponent persistWindowStateComponent1;
		private System.Windows.Forms.ListBox listBox;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListExistingFiles));
			this.helpProvider = new Sage.UI.Help.HelpProvider(this.components);
			this.listBox = new System.Windows.Forms.ListBox();
			this.persistWindowStateComponent1 = new Sage.Windows.Forms.CompositeControls.PersistWindowStateComponent(this.components);
			this.SuspendLayout();
			// 
			// helpProvider
			// 
			this.helpProvider.FormHelpFile = null;
			this.helpProvider.FormHelpTopicPage = null;
			this.helpProvider.Parent = null;
			// 
			// listBox
			// 
			resources.ApplyResources(this.listBox, "listBox");
			this.listBox.CausesValidation = false;
			this.listBox.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.listBox.FormattingEnabled = true;
			this.helpProvider.SetHelpFile(this.listBox, null);
			this.helpProvider.SetHelpPage(this.listBox, null);
			this.listBox.Name = "listBox";
			this.listBox.Tag = "1";
			// 
			// persistWindowStateComponent1
			// 
			this.persistWindowStateComponent1.Form = this;
			this.persistWindowStateComponent1.PersistenceEnabled = true;
			this.persistWindowStateComponent1.SettingsFileName = "ListExistingFilesWindowState";
			this.persistWindowStateComponent1.SettingsFolderName = "Sage.ELNETIA.EstimatingInterface";
			// 
			// ListExistingFiles
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listBox);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ListExistingFiles";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ListExistingFiles_Load);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
