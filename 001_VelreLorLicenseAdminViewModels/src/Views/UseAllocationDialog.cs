using System.Drawing;
using System.Windows.Forms;

namespace VelreLor.LicenseAdmin.Views
{
    /// <summary>
    /// Asks how many uses to allocate to the company: one, all, or none (Cancel).
    /// </summary>
    public class UseAllocationDialog : Form
    {
        /// <summary>
        /// Creates the dialog with the message.
        /// </summary>
        public UseAllocationDialog(string message)
        {
            Text = "Use Allocation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 110);
            Controls.Add(new Label { Text = message, Bounds = new Rectangle(10, 10, 400, 50) });
            AddButton("Allocate One Use", 10, ViewModels.AllocationCountResult.AllocateOneUse);
            AddButton("Allocate All Uses", 145, ViewModels.AllocationCountResult.AllocateAllUses);
            Button cancel = AddButton("Cancel", 280, ViewModels.AllocationCountResult.Cancel);
            CancelButton = cancel;
        }

        /// <summary>
        /// The user's choice; Cancel until a button is clicked.
        /// </summary>
        public ViewModels.AllocationCountResult Result { get; private set; } = ViewModels.AllocationCountResult.Cancel;

        private Button AddButton(string text, int left, ViewModels.AllocationCountResult result)
        {
            Button button = new Button { Text = text, Bounds = new Rectangle(left, 70, 130, 28) };
            button.Click += (sender, e) =>
            {
                Result = result;
                Close();
            };
            Controls.Add(button);
            return button;
        }
    }
}
