/*
 * Shows a fixed-size modal dialog with three input rows: support id, licence file and version
 * hash. Its buttons run the view model's commands through MainWindow.Bind. The typed texts are
 * exposed as read-only properties for the owner window to read when asked. The enable and disable
 * buttons share one spot, and their visibility follows the view model's flags, refreshed on every
 * PropertyChanged. The handler is added in the constructor and removed in OnFormClosed, so the
 * view model holds no reference to a closed dialog.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VelreLor.LicenseAdmin.ViewModels.ViewModels;

namespace VelreLor.LicenseAdmin.Views
{
    /// <summary>
    /// The advanced options: support tools, a licence file to use, an older version hash.
    /// </summary>
    public class AdvancedOptionsDialog : Form
    {
        /// <summary>
        /// Kept after construction so that ShowButtons can read the visibility flags and
        /// OnFormClosed can unsubscribe from the same instance.
        /// </summary>
        private readonly AdvancedOptionsViewModel _viewModel;
        private readonly TextBox _supportId = new TextBox();
        private readonly TextBox _licenseFile = new TextBox();
        private readonly TextBox _versionHash = new TextBox();
        /// <summary>
        /// _enable and _disable get identical bounds in the constructor; only the view model's
        /// visibility flags keep them from showing on top of each other.
        /// </summary>
        private readonly Button _enable = new Button();
        private readonly Button _disable = new Button();
        private readonly ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// Creates the dialog over the view model.
        /// </summary>
        public AdvancedOptionsDialog(AdvancedOptionsViewModel viewModel)
        {
            _viewModel = viewModel;
            Text = "Advanced Options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(520, 200);

            Controls.Add(new Label { Text = "Support ID:", Bounds = new Rectangle(10, 13, 110, 20) });
            _supportId.Bounds = new Rectangle(120, 10, 150, 20);
            // Same rectangle as the next line; ShowButtons decides which of the two is seen.
            MainWindow.Bind(_enable, "Enable Application Admin", new Rectangle(280, 8, 230, 25), viewModel.EnableSupportToolsCommand);
            MainWindow.Bind(_disable, "Disable Application Admin", new Rectangle(280, 8, 230, 25), viewModel.DisableSupportToolsCommand);
            _toolTip.SetToolTip(_enable, viewModel.EnableSupportToolsToolTip);
            _toolTip.SetToolTip(_disable, viewModel.DisableSupportToolsToolTip);

            Controls.Add(new Label { Text = "License file:", Bounds = new Rectangle(10, 53, 110, 20) });
            _licenseFile.Bounds = new Rectangle(120, 50, 150, 20);
            Button browse = new Button { Text = "...", Bounds = new Rectangle(272, 48, 28, 25) };
            // Browse only fills the text box; nothing reaches the view model until the Use License
            // File button runs its command.
            browse.Click += (sender, e) => Browse();
            Button useFile = new Button();
            MainWindow.Bind(useFile, "Use License File", new Rectangle(305, 48, 205, 25), viewModel.SelectLicenseFileCommand);
            _toolTip.SetToolTip(useFile, viewModel.UseLicenseFileToolTip);

            Controls.Add(new Label { Text = "Version hash:", Bounds = new Rectangle(10, 93, 110, 20) });
            _versionHash.Bounds = new Rectangle(120, 90, 150, 20);
            Button useHash = new Button();
            MainWindow.Bind(useHash, "Use Version Hash", new Rectangle(305, 88, 205, 25), viewModel.GetVersionHashCommand);
            _toolTip.SetToolTip(useHash, viewModel.UseVersionHashToolTip);

            Controls.Add(new Label { Text = viewModel.NoteText, Bounds = new Rectangle(10, 130, 500, 30) });
            // Setting DialogResult makes a click end ShowDialog. CancelButton also maps the Escape
            // key to this button.
            Button close = new Button { Text = "Close", Bounds = new Rectangle(435, 165, 75, 25), DialogResult = DialogResult.Cancel };
            CancelButton = close;
            Controls.AddRange(new Control[] { _supportId, _enable, _disable, _licenseFile, browse, useFile, _versionHash, useHash, close });

            // ShowButtons is called once here because the handler only reacts to later changes;
            // without it both buttons would keep their default visibility until the first event.
            viewModel.PropertyChanged += OnViewModelPropertyChanged;
            ShowButtons();
        }

        /// <summary>
        /// The support id the user entered.
        /// </summary>
        public string SupportId => _supportId.Text;

        /// <summary>
        /// The licence file the user chose.
        /// </summary>
        public string LicenseFile => _licenseFile.Text;

        /// <summary>
        /// The version hash the user entered.
        /// </summary>
        public string VersionHash => _versionHash.Text;

        /// <summary>
        /// Stops following the view model when the dialog closes.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Detaches from the view model, which outlives the dialog; a later property change
            // would otherwise still reach this closed form.
            _viewModel.PropertyChanged -= OnViewModelPropertyChanged;
            base.OnFormClosed(e);
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name is ignored, so any change refreshes both buttons.
            ShowButtons();
        }

        private void ShowButtons()
        {
            _enable.Visible = _viewModel.EnableSupportToolsButtonVisible;
            _disable.Visible = _viewModel.DisableSupportToolsButtonVisible;
        }

        private void Browse()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // If the user cancels, the text box keeps whatever it already held.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _licenseFile.Text = dialog.FileName;
                }
            }
        }
    }
}
