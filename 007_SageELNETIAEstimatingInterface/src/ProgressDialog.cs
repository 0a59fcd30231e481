/*
 * Shows a progress bar in a fixed dialog with no control box; the caption comes from the
 * constructor and callers read or set the bar through Progress.
 */
using System;
using System.Windows.Forms;

namespace Sage.ELNETIA.EstimatingInterface
{
    public partial class ProgressDialog : Form
    {
        public ProgressDialog(string title)
        {
            InitializeComponent();
            // Set after InitializeComponent so the caller's title replaces any caption applied
            // from the form's resources.
            this.Text = title;
        }

        public int Progress
        {
            get { return this.progressBar1.Value; }
            // Passed straight to the ProgressBar, which throws ArgumentOutOfRangeException for
            // values outside its Minimum to Maximum range.
            set { this.progressBar1.Value = value; }
        }
    }
}
