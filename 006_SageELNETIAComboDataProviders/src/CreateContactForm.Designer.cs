namespace Sage.ELNETIA.ComboDataProviders
{
    partial class CreateContactForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.companyRadioButton = new System.Windows.Forms.RadioButton();
            this.personRadioButton = new System.Windows.Forms.RadioButton();
            this.OKbutton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectPersonRadioButton = new System.Windows.Forms.RadioButton();
            this.selectCompanyRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Would you like to:";
            // 
            // companyRadioButton
            // 
            this.companyRadioButton.AutoSize = true;
            this.companyRadioButton.Location = new System.Drawing.Point(44, 53);
            this.companyRadioButton.Name = "companyRadioButton";
            this.companyRadioButton.Size = new System.Drawing.Size(180, 17);
            this.companyRadioButton.TabIndex = 3;
            this.companyRadioButton.TabStop = true;
            this.companyRadioButton.Text = "Create a new Company contact?";
            this.companyRadioButton.UseVisualStyleBackColor = true;
            // 
            // personRadioButton
            // 
            this.personRadioButton.AutoSize = true;
            this.personRadioButton.Location = new System.Drawing.Point(44, 76);
            this.personRadioButton.Name = "personRadioButton";
            this.personRadioButton.Size = new System.Drawing.Size(169, 17);
            this.personRadioButton.TabIndex = 4;
            this.personRadioButton.TabStop = true;
            this.personRadioButton.Text = "Create a new Person contact?";
            this.personRadioButton.UseVisualStyleBackColor = true;
            // 
            // OKbutton
            // 
            this.OKbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(99, 154);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 5;
            this.OKbutton.Text = "&OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(180, 154);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // selectPersonRadioButton
            // 
            this.selectPersonRadioButton.AutoSize = true;
            this.selectPersonRadioButton.Location = new System.Drawing.Point(44, 122);
            this.selectPersonRadioButton.Name = "selectPersonRadioButton";
            this.selectPersonRadioButton.Size = new System.Drawing.Size(189, 17);
            this.selectPersonRadioButton.TabIndex = 2;
            this.selectPersonRadioButton.TabStop = true;
            this.selectPersonRadioButton.Text = "Select an existing Person contact?";
            this.selectPersonRadioButton.UseVisualStyleBackColor = true;
            // 
            // selectCompanyRadioButton
            // 
            this.selectCompanyRadioButton.AutoSize = true;
            this.selectCompanyRadioButton.Location = new System.Drawing.Point(44, 99);
            this.selectCompanyRadioButton.Name = "selectCompanyRadioButton";
            this.selectCompanyRadioButton.Size = new System.Drawing.Size(200, 17);
            this.selectCompanyRadioButton.TabIndex = 1;
            this.selectCompanyRadioButton.TabStop = true;
            this.selectCompanyRadioButton.Text = "Select an existing Company contact?";
            this.selectCompanyRadioButton.UseVisualStyleBackColor = true;
            // 
            // CreateContactForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 196);
            this.Controls.Add(this.selectCompanyRadioButton);
            this.Controls.Add(this.selectPersonRadioButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.personRadioButton);
            this.Controls.Add(this.companyRadioButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(365, 100);
            this.Name = "CreateContactForm";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.CreateContactForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton companyRadioButton;
        private System.Windows.Forms.RadioButton personRadioButton;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.RadioButton selectPersonRadioButton;
        private System.Windows.Forms.RadioButton selectCompanyRadioButton;
    }
}
