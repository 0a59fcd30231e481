/*
 * Modal dialog that asks for a replacement cost code or category. It is prefilled with the
 * rejected value, and its List button can fill it from CostCodeCategoryListDlg. The caller reads
 * NewValue and ReplaceAllInstances after OK. The dialog's screen position is bound to a user
 * setting.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sage.Business.ELNETIA;
using Sage.ELNETIA.EstimatingInterface.Data;
using Sage.ELNETIA.EstimatingInterface.Resources;
using Sage.ELNETIA.EstimatingInterface.Validation.Checks;

namespace Sage.ELNETIA.EstimatingInterface.Validation
{
    /// <summary>
    /// Asks for a cost code or category in place of one the job cannot take: typed in, or chosen from the standard or
    /// job list (<see cref="CostCodeCategoryListDlg"/>); optionally for every later use of the same value.
    /// </summary>
    internal class FixCostCodeCategory : Form
    {
        private readonly TextBox _valueBox = new TextBox();
        private readonly CheckBox _replaceAllBox = new CheckBox();

        /// <summary>Creates the dialog for a value of an item or add-on.</summary>
        public FixCostCodeCategory(DialogType dialogType, ValidationDataAccessor dataAccessor, string currentValue, BaseValidationInfo info)
        {
            FormattingService formattingService = new FormattingService();
            // The chosen token goes into the prompt below, and ReplaceDescriptions then runs on
            // the whole prompt text.
            string term = dialogType == DialogType.CostCode ? "[18I]" : "[12I]";
            Text = formattingService.ReplaceDescriptions(dialogType == DialogType.CostCode ? Strings.FixCostCodeCode : Strings.FixCategoryCode);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 150);
            Label label = new Label
            {
                Text = formattingService.ReplaceDescriptions(string.Format(CultureInfo.CurrentCulture, "{0} '{1}' of '{2}' cannot be used. Enter the {0} to use:", term, currentValue, info.Description)),
                Bounds = new Rectangle(12, 12, 376, 32),
            };
            _valueBox.SetBounds(12, 50, 290, 20);
            _valueBox.Text = currentValue;
            Button listButton = new Button { Text = "List...", Bounds = new Rectangle(313, 48, 75, 23) };
            listButton.Click += (sender, e) =>
            {
                // The list dialog is disposed when this block exits, whether or not an item was
                // chosen.
                using (CostCodeCategoryListDlg list = new CostCodeCategoryListDlg(dialogType, dataAccessor, info))
                {
                    // An item must be non-empty before it is trimmed, so a whitespace-only item
                    // still replaces the box text, with an empty string.
                    if (list.ShowDialog(this) == DialogResult.OK && list.GetSelectedItem().Length > 0)
                    {
                        _valueBox.Text = list.GetSelectedItem().Trim();
                    }
                }
            };
            _replaceAllBox.Text = "Replace all instances";
            _replaceAllBox.SetBounds(12, 80, 376, 20);
            // OK closes with DialogResult.OK without checking the text, so the caller can receive
            // an empty NewValue.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(232, 115, 75, 23) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(313, 115, 75, 23) };
            Controls.AddRange(new Control[] { label, _valueBox, listButton, _replaceAllBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Two-way binding with OnPropertyChanged: the setting supplies the dialog's Location,
            // and each move of the dialog writes the new position back to the setting.
            DataBindings.Add(new Binding("Location", Properties.Settings.Default, "LastLocation_FixCostCodeCategory", true, DataSourceUpdateMode.OnPropertyChanged));
        }

        /// <summary>The value entered.</summary>
        public string NewValue
        {
            // Trimmed on every read, so "  0100 " comes back as "0100".
            get { return _valueBox.Text.Trim(); }
        }

        /// <summary>Whether the value replaces every later use of the old one.</summary>
        public bool ReplaceAllInstances
        {
            get { return _replaceAllBox.Checked; }
        }
    }
}
