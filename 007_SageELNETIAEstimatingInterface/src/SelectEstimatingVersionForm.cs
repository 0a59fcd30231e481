/*
 * Shows a fixed-size modal list of version strings and records the one the user confirms.
 * Double-click and OK both go through Choose, which sets SelectedVersion and closes the dialog
 * only when a row is selected. Cancel closes it without setting anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sage.ELNETIA.EstimatingInterface
{
    /// <summary>
    /// Lets the user choose one of the installed estimating versions.
    /// </summary>
    public class SelectEstimatingVersionForm : Form
    {
        private readonly ListBox _versionList = new ListBox();

        /// <summary>Creates the dialog over the installed versions (the last one is preselected).</summary>
        public SelectEstimatingVersionForm(IReadOnlyCollection<string> versions)
        {
            Text = "Select Estimating Version";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 200);
            _versionList.SetBounds(12, 12, 256, 140);
            // ListBox.Items.AddRange takes an object array, so the strings are cast to object
            // first; they keep their given order.
            _versionList.Items.AddRange(versions.Cast<object>().ToArray());
            // With an empty collection this is -1, which leaves nothing selected, so OK and
            // double-click do nothing until Cancel.
            _versionList.SelectedIndex = _versionList.Items.Count - 1;
            _versionList.DoubleClick += (sender, e) => Choose();
            Button ok = new Button { Text = "OK", Bounds = new Rectangle(112, 164, 75, 23) };
            ok.Click += (sender, e) => Choose();
            // Only Cancel carries a DialogResult, so it closes the dialog at once. OK must go
            // through Choose.
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(193, 164, 75, 23) };
            Controls.AddRange(new Control[] { _versionList, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The version chosen (null when the dialog was cancelled).</summary>
        public string SelectedVersion { get; private set; }

        private void Choose()
        {
            if (_versionList.SelectedItem != null)
            {
                SelectedVersion = (string)_versionList.SelectedItem;
                // Setting DialogResult on a modal form closes it. Without a selection it stays
                // open and SelectedVersion remains null.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
