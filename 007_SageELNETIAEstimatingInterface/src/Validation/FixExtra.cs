/*
 * Modal prompt for an extra that exceeds 10 characters. The text box is prefilled with a truncated
 * copy, and OK is disabled while the trimmed text is empty. The caller reads the trimmed result
 * from Extra after OK.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sage.ELNETIA.EstimatingInterface.Resources;

namespace Sage.ELNETIA.EstimatingInterface.Validation
{
    /// <summary>
    /// Asks for a shorter extra in place of one longer than the job allows (10 characters).
    /// </summary>
    internal class FixExtra : Form
    {
        /// <summary>
        /// The limit is used for both the text box's typing limit and the message shown.
        /// </summary>
        private const int MaxLength = 10;
        private readonly TextBox _extraBox = new TextBox();
        private readonly Button _okButton = new Button();

        /// <summary>Creates the dialog for an extra that is too long.</summary>
        public FixExtra(string extra)
        {
            Text = Strings.FixExtraLength;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 120);
            Label label = new Label { Text = string.Format(CultureInfo.CurrentCulture, "The extra '{0}' is longer than {1} characters. Enter the extra to use:", extra, MaxLength), Bounds = new Rectangle(12, 12, 336, 32) };
            _extraBox.SetBounds(12, 50, 336, 20);
            // MaxLength limits only typing. Text assigned in code is not checked against it, which
            // is why the next line truncates.
            _extraBox.MaxLength = MaxLength;
            // Math.Min keeps Substring in range for short values. "ABCDEFGHIJKL" (12 characters)
            // becomes "ABCDEFGHIJ", and "AB" stays "AB".
            _extraBox.Text = extra.Substring(0, Math.Min(extra.Length, MaxLength));
            // The handler is attached after the prefill, so it only runs on later edits. OK
            // therefore starts enabled whatever the initial text is.
            _extraBox.TextChanged += (sender, e) => _okButton.Enabled = _extraBox.Text.Trim().Length > 0;
            _okButton.Text = "OK";
            _okButton.DialogResult = DialogResult.OK;
            _okButton.SetBounds(192, 85, 75, 23);
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(273, 85, 75, 23) };
            Controls.AddRange(new Control[] { label, _extraBox, _okButton, cancel });
            AcceptButton = _okButton;
            CancelButton = cancel;
            // Location is bound both ways to a user setting, so a move of the dialog updates the
            // setting immediately.
            DataBindings.Add(new Binding("Location", Properties.Settings.Default, "LastLocation_FixExtra", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>The extra entered.</summary>
        public string Extra
        {
            get { return _extraBox.Text.Trim(); }
        }
    }
}
