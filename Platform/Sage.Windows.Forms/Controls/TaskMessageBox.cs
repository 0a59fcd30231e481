using System.Windows.Forms;

namespace Sage.Windows.Forms.Controls
{
    /// <summary>
    /// The program's message box: a message with a caption, buttons and an icon.
    /// </summary>
    public static class TaskMessageBox
    {
        /// <summary>
        /// Shows the message and returns the button the user chose. The options and the help keyword
        /// add nothing to the plain message box here.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, TaskMessageBoxOptions options, string helpKeyword)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
