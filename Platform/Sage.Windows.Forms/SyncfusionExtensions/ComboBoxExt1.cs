using System;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
    /// <summary>
    /// A <see cref="ComboBoxExt"/> that keeps the text of its last selected value, to put back when a typed
    /// text is given up.
    /// </summary>
    public class ComboBoxExt1 : ComboBoxExt
    {
        /// <summary>The text shown for the last selected value.</summary>
        public string SavedValue { get; private set; } = string.Empty;

        /// <summary>
        /// Puts the saved text back in the edit box; with <paramref name="refreshList"/> the drop-down takes the
        /// provider's rows again first.
        /// </summary>
        public void RestoreSavedValue(bool refreshList)
        {
            if (refreshList)
            {
                RefreshList();
            }

            TextBox.Text = SavedValue;
        }

        /// <summary>Saves the text of the selected value.</summary>
        protected override void OnSelectedValueChanged(EventArgs e)
        {
            SavedValue = TextBox.Text;
            base.OnSelectedValueChanged(e);
        }
    }
}
