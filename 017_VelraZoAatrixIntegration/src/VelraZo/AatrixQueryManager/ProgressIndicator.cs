/*
 * Shows a small progress dialog for a long report run that the caller drives. The caller sets
 * TotalRecordCount, calls RefreshProgress as records are processed and polls CancelReport. The
 * Cancel button or closing the window sets that flag to true, and loading the form resets both the
 * bar and the flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VelraZo.AatrixQueryManager
{
    public class ProgressIndicator : Form
    {
        private IContainer components;
        private ProgressBar progressBar1;
        private Label IDC_PROGRESS_STATIC_TEXT;
        private Button btnCancel;
        private Label IDC_PROGRESS_DYNAMIC_TEXT;
        public int TotalRecordCount { get; set; }
        public bool CancelReport { get; set; }

        public ProgressIndicator()
        {
            InitializeComponent();
        }

        public ProgressIndicator(string dialogTitle, string staticProgressText)
        {
            InitializeComponent();

            this.Text = dialogTitle;
            IDC_PROGRESS_STATIC_TEXT.Text = staticProgressText;
            // Puts the dynamic label 5 pixels after the static one, whose auto-sized width depends
            // on the text just assigned.
            IDC_PROGRESS_DYNAMIC_TEXT.Left = IDC_PROGRESS_STATIC_TEXT.Right + 5;
        }

        private void Progress_Load(object sender, EventArgs e)
        {
            progressBar1.Value = 0;
            CancelReport = false;
        }

        //This method handels Updating the progress bar.
        public void RefreshProgress(int currentRecordCount, string progressText)
        {
            // With no total set, the bar and text stay as they are, but the form still repaints.
            if (TotalRecordCount > 0)
            {
                //Calculations are done to figure out the percentage.
                int newValue = (currentRecordCount * 100 / TotalRecordCount) - 1;
                if (newValue < progressBar1.Minimum)
                {
                    newValue = progressBar1.Minimum;
                }
                if (newValue > progressBar1.Maximum)
                {
                    newValue = progressBar1.Maximum;
                }
                progressBar1.Value = newValue;

                IDC_PROGRESS_DYNAMIC_TEXT.Text = progressText;
            }

            // Refresh redraws the dialog at once instead of waiting for the next paint message.
            this.Refresh();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelReport = true;
        }

        private void ProgressIndicator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the user clicks the 'X' in the top right corner of the form,
            //  then assume they want to cancel the operation.
            CancelReport = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.IDC_PROGRESS_STATIC_TEXT = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.IDC_PROGRESS_DYNAMIC_TEXT = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(22, 40);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(343, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // IDC_PROGRESS_STATIC_TEXT
            // 
            this.IDC_PROGRESS_STATIC_TEXT.AutoSize = true;
            this.IDC_PROGRESS_STATIC_TEXT.Location = new System.Drawing.Point(21, 22);
            this.IDC_PROGRESS_STATIC_TEXT.Name = "IDC_PROGRESS_STATIC_TEXT";
            this.IDC_PROGRESS_STATIC_TEXT.Size = new System.Drawing.Size(94, 13);
            this.IDC_PROGRESS_STATIC_TEXT.TabIndex = 1;
            this.IDC_PROGRESS_STATIC_TEXT.Text = "Compiling data for ";
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.btnCancel.Location = new System.Drawing.Point(295, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // IDC_PROGRESS_DYNAMIC_TEXT
            // 
            this.IDC_PROGRESS_DYNAMIC_TEXT.AutoSize = true;
            this.IDC_PROGRESS_DYNAMIC_TEXT.Location = new System.Drawing.Point(166, 22);
            this.IDC_PROGRESS_DYNAMIC_TEXT.Name = "IDC_PROGRESS_DYNAMIC_TEXT";
            this.IDC_PROGRESS_DYNAMIC_TEXT.Size = new System.Drawing.Size(0, 13);
            this.IDC_PROGRESS_DYNAMIC_TEXT.TabIndex = 3;
            // 
            // ProgressIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 111);
            this.ControlBox = false;
            this.Controls.Add(this.IDC_PROGRESS_DYNAMIC_TEXT);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.IDC_PROGRESS_STATIC_TEXT);
            this.Controls.Add(this.progressBar1);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.Name = "ProgressIndicator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Progress";
            this.Load += new System.EventHandler(this.Progress_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressIndicator_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
