/*
 * Provides the main form of the licence admin program and serves as the view model's view, so the
 * view model calls back here for messages, dialogs, the cursor and the header lock. Data flows
 * down through PropertyChanged: header fields are updated one by one, while the licence grid and
 * the mobile lists are rebound whole on any change of their view models. Data flows back up
 * through TextChanged on the two header boxes, grid edits that mark rows dirty, and user checks
 * that edit the selected licence's MobileLicenseInfoList. OnLoad runs the start-up sequence and
 * stops early when the view model closes the window through the interface, which sets
 * LogonRefused. While the advanced options dialog is open it sits in a field, so the getter
 * methods can read its text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Sage.ELNETIA.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core.Entities;
using VelreLor.LicenseAdmin.ViewModels;
using VelreLor.LicenseAdmin.ViewModels.ViewModels;
using VelreLor.LicenseAdmin.ViewModels.ViewModelViews;

namespace VelreLor.LicenseAdmin.Views
{
    /// <summary>
    /// The License Admin program's main window: the registration, the licence and mobile licence tabs, and the
    /// buttons of the view model's commands.
    /// </summary>
    public class MainWindow : Form, IMainWindowViewModelView
    {
        private readonly MainWindowViewModel _viewModel;
        private readonly TextBox _clientId = new TextBox();
        private readonly TextBox _registrationName = new TextBox();
        private readonly Label _country = new Label();
        private readonly Label _version = new Label();
        private readonly Label _supportPlan = new Label();
        private readonly Label _systemId = new Label();
        private readonly Label _serverName = new Label();
        private readonly Label _expiration = new Label();
        private readonly Button _hideExpiration = new Button();
        private readonly Button _saveAndUpdate = new Button();
        private readonly Button _editRegistration = new Button();
        private readonly DataGridView _licenses = new DataGridView();
        private readonly ListBox _mobileLicenses = new ListBox();
        private readonly CheckedListBox _mobileUsers = new CheckedListBox();
        private readonly TabControl _tabs = new TabControl();
        private readonly ErrorProvider _errors = new ErrorProvider();
        private readonly ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// Holds only the non-empty keys from the expiration messages shown in OnLoad. The Do not
        /// show again button passes them to SetExpDontShow.
        /// </summary>
        private readonly List<string> _expirationKeys = new List<string>();
        /// <summary>
        /// Null until DisplayAdvancedOptions first runs, so GetLicenseFileLocation, GetVersionHash
        /// and GetSupportID return null before any dialog has been opened.
        /// </summary>
        private AdvancedOptionsDialog _advancedOptions;
        /// <summary>
        /// True while ShowMobileUsers refills the checked list, so OnMobileUserCheck ignores check
        /// events caused by the refill rather than by the user.
        /// </summary>
        private bool _fillingMobileUsers;

        /// <summary>
        /// Creates the window over the view model and sets itself as the view model's view.
        /// </summary>
        public MainWindow(MainWindowViewModel viewModel)
        {
            _viewModel = viewModel;
            // Every IMainWindowViewModelView member below is reached by the view model through
            // this View reference.
            _viewModel.View = this;
            Text = "License Admin";
            ClientSize = new Size(760, 520);
            BuildHeader();
            BuildTabs();
            // Set here because OnViewModelPropertyChanged only updates these two buttons when
            // their flag later changes.
            _saveAndUpdate.Visible = _viewModel.SaveAndUpdateButtonVisible;
            _editRegistration.Visible = _viewModel.EditRegistrationInfoButtonVisible;
            _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            // Any property change of the licence view model rebinds the whole grid, whichever
            // property it was; the same holds for the mobile lists on the next line.
            _viewModel.LicenseInfoViewModel.PropertyChanged += (sender, e) => ShowLicenses();
            _viewModel.MobileLicenseViewModel.PropertyChanged += (sender, e) => ShowMobileLicenses();
        }

        /// <summary>
        /// Runs the command of a button when it is clicked and the command can run.
        /// </summary>
        public static void Bind(Button button, string text, Rectangle bounds, ICommand command)
        {
            button.Text = text;
            button.Bounds = bounds;
            // The button is never disabled; when CanExecute is false, a click just does nothing.
            // Every bound command gets null as its parameter.
            button.Click += (sender, e) =>
            {
                if (command.CanExecute(null))
                {
                    command.Execute(null);
                }
            };
        }

        /// <inheritdoc/>
        public void LockDownHeaderInfo()
        {
            _clientId.ReadOnly = true;
            _registrationName.ReadOnly = true;
        }

        /// <inheritdoc/>
        public void UnlockHeaderInfo()
        {
            _clientId.ReadOnly = false;
            _registrationName.ReadOnly = false;
        }

        /// <inheritdoc/>
        public void DisplayUpdateEntitlementsResultError(PhoneHomeResult updateEntitlementsResult)
        {
            // The result value is turned into text by string concatenation, so the message shows
            // its ToString form.
            ShowError("The license information could not be updated: " + updateEntitlementsResult + ".");
        }

        /// <inheritdoc/>
        public void DisplayDeauthorizeLicenseServerResultError(DeauthorizeLicenseServerResult deauthorizeLicenseServerResult)
        {
            ShowError("The server could not be deauthorized: " + deauthorizeLicenseServerResult + ".");
        }

        /// <inheritdoc/>
        public void DisplaySystemID(string systemId)
        {
            _systemId.Text = systemId;
        }

        /// <inheritdoc/>
        public void ShowDependencyMessages()
        {
            // Joining an empty sequence gives an empty string, so no message box appears when
            // there are no warnings.
            string warnings = string.Join(Environment.NewLine, _viewModel.GetDependencyWarnings());
            if (warnings.Length > 0)
            {
                MessageBox.Show(this, warnings, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// True when the view model closed the window because the logon was cancelled or refused.
        /// </summary>
        public bool LogonRefused { get; private set; }

        /// <inheritdoc/>
        void IMainWindowViewModelView.Close()
        {
            // The view model closes the window only when the security check is cancelled or fails.
            LogonRefused = true;
            // BeginInvoke posts Close to the message queue, so the form closes only after the
            // current call into the view model has returned; OnLoad then sees LogonRefused and
            // stops.
            BeginInvoke(new Action(Close));
        }

        /// <inheritdoc/>
        public void ShowError(string message)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <inheritdoc/>
        public void ShowMessage(string message)
        {
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <inheritdoc/>
        public void ShowHelp(string helpTopic)
        {
            // helpTopic is not used. Tab index 0 shows the licence help text, and any other tab
            // shows the mobile help text.
            ShowMessage(_tabs.SelectedIndex == 0 ? _viewModel.LicenseInfoViewModel.HelpText : _viewModel.MobileLicenseViewModel.HelpText);
        }

        /// <inheritdoc/>
        public string GetLicenseFileLocation()
        {
            // The null-conditional operator gives null when no dialog has been created yet.
            return _advancedOptions?.LicenseFile;
        }

        /// <inheritdoc/>
        public string GetVersionHash()
        {
            return _advancedOptions?.VersionHash;
        }

        /// <inheritdoc/>
        public string GetSupportID()
        {
            return _advancedOptions?.SupportId;
        }

        /// <inheritdoc/>
        public bool DisplayDeauthorizeServerMessage()
        {
            // Only a Yes answer returns true; No or closing the box counts as no.
            return MessageBox.Show(this, "The server " + _viewModel.GetServerName() + " is deauthorized before the registration is edited. Continue?",
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <inheritdoc/>
        public AllocationCountResult DisplayUseAllocationWindow(string message)
        {
            using (UseAllocationDialog dialog = new UseAllocationDialog(message))
            {
                // Closing the dialog without a button leaves Result at its initial Cancel.
                dialog.ShowDialog(this);
                return dialog.Result;
            }
        }

        /// <inheritdoc/>
        public void DisplayAdvancedOptions()
        {
            // Refreshed before the dialog is built, because the dialog's constructor reads the
            // visibility flags once.
            _viewModel.AdvancedOptionsViewModel.UpdateButtonsVisibility();
            // The field is assigned inside the using, so it still refers to the disposed dialog
            // after ShowDialog returns.
            using (_advancedOptions = new AdvancedOptionsDialog(_viewModel.AdvancedOptionsViewModel))
            {
                _advancedOptions.ShowDialog(this);
            }
        }

        /// <inheritdoc/>
        public void CloseAdvancedOptions()
        {
            // Closing the modal dialog ends its ShowDialog call, which lets DisplayAdvancedOptions
            // leave its using block.
            _advancedOptions?.Close();
        }

        /// <inheritdoc/>
        public void SetWaitCursor(bool on)
        {
            UseWaitCursor = on;
            // Both are set, since UseWaitCursor covers child controls and Cursor covers the form
            // itself.
            Cursor = on ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// Loads the data (security check and logon first), fills a missing registration, then shows the
        /// expiration warnings.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The mobile view model is initialised before RefreshAllData loads the data.
            _viewModel.MobileLicenseViewModel.Initialize();
            _viewModel.RefreshAllData();
            // RefreshAllData can call IMainWindowViewModelView.Close, which sets this flag; the
            // rest of the start-up is then skipped.
            if (LogonRefused)
            {
                return;
            }

            _viewModel.GenerateSystemID();
            _serverName.Text = _viewModel.GetServerName();
            try
            {
                // This is an async void override, so an exception not caught here would be lost
                // from the caller; the message is shown and start-up continues.
                await _viewModel.AutoUpdateMissingRegistrationAsync();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }

            ShowErrors();
            // Each message text is appended followed by a space. For example, ("A expires","k1")
            // and ("B expired","") give the label "A expires B expired " and the key list [k1], so
            // the hide button shows.
            foreach (Tuple<string, string> message in _viewModel.GetExpirationMessages())
            {
                _expiration.Text += message.Item1 + " ";
                if (message.Item2.Length > 0)
                {
                    _expirationKeys.Add(message.Item2);
                }
            }

            _hideExpiration.Visible = _expirationKeys.Count > 0;
        }

        private void BuildHeader()
        {
            // Rows are 25 pixels apart, from 10 down to 160, leaving room for the expiration line
            // at 185.
            AddField("Client ID:", _clientId, 10);
            AddField("Registration name:", _registrationName, 35);
            AddField("Country:", _country, 60);
            AddField("Version:", _version, 85);
            AddField("Support plan expires:", _supportPlan, 110);
            AddField("System ID:", _systemId, 135);
            AddField("Server:", _serverName, 160);
            _toolTip.SetToolTip(_version, _viewModel.VersionToolTip);
            _toolTip.SetToolTip(_systemId, _viewModel.SystemIDToolTip);
            _toolTip.SetToolTip(_supportPlan, _viewModel.ExpirationDateToolTip);
            // Writes each keystroke to the view model. When the view model echoes the change back
            // through PropertyChanged, SetText sees equal text and does not write again.
            _clientId.TextChanged += (sender, e) => _viewModel.ClientID = _clientId.Text;
            _registrationName.TextChanged += (sender, e) => _viewModel.RegistrationName = _registrationName.Text;

            Bind(_saveAndUpdate, "Save and Update", new Rectangle(420, 8, 160, 25), _viewModel.UpdateLicenseInfoCommand);
            // Same bounds as Save and Update; the two visibility flags decide which one shows.
            Bind(_editRegistration, "Edit Registration", new Rectangle(420, 8, 160, 25), _viewModel.EditRegistrationInfoCommand);
            Button deauthorize = new Button();
            Bind(deauthorize, "Deauthorize Server", new Rectangle(420, 38, 160, 25), _viewModel.DeauthorizeServerCommand);
            Button advanced = new Button();
            Bind(advanced, "Advanced Options", new Rectangle(420, 68, 160, 25), _viewModel.DisplayAdvancedOptionsCommand);
            Button help = new Button();
            Bind(help, "Help", new Rectangle(420, 98, 160, 25), _viewModel.HelpCommand);
            _toolTip.SetToolTip(_editRegistration, _viewModel.EditRegistrationInformationToolTip);
            _toolTip.SetToolTip(deauthorize, _viewModel.DeauthorizeServerToolTip);
            _toolTip.SetToolTip(advanced, _viewModel.DisplayAdvancedOptionsToolTip);

            _expiration.Bounds = new Rectangle(10, 185, 570, 20);
            _hideExpiration.Text = "Do not show again";
            _hideExpiration.Bounds = new Rectangle(590, 182, 160, 25);
            _hideExpiration.Visible = false;
            _hideExpiration.Click += (sender, e) =>
            {
                // The key list is passed first; then the label and button are cleared for this
                // session only.
                _viewModel.SetExpDontShow(_expirationKeys);
                _expiration.Text = string.Empty;
                _hideExpiration.Visible = false;
            };
            Controls.AddRange(new Control[] { _saveAndUpdate, _editRegistration, deauthorize, advanced, help, _expiration, _hideExpiration });
        }

        private void AddField(string caption, Control field, int top)
        {
            // The caption is placed 3 pixels lower than the field so its text lines up with the
            // box.
            Controls.Add(new Label { Text = caption, Bounds = new Rectangle(10, top + 3, 150, 20) });
            field.Bounds = new Rectangle(160, top, 230, 20);
            Controls.Add(field);
        }

        private void BuildTabs()
        {
            _tabs.Bounds = new Rectangle(10, 215, 740, 295);
            TabPage licensePage = new TabPage("License Information");
            _licenses.Bounds = new Rectangle(5, 5, 720, 220);
            // Columns come only from AddColumn and bind by DataPropertyName; the properties of
            // LicenseInfoRow are matched by these names.
            _licenses.AutoGenerateColumns = false;
            _licenses.AllowUserToAddRows = false;
            AddColumn("Name", "Component", true);
            AddColumn("Type", "Type", true);
            // Allocated is the only column the user can edit; every other column is read-only.
            AddColumn("AllocatedUses", "Allocated", false);
            AddColumn("AvailableUses", "Available", true);
            AddColumn("TotalUses", "Total", true);
            AddColumn("AssignedUses", "Assigned", true);
            AddColumn("ExpirationDate", "Expires", true);
            _licenses.CellValueChanged += (sender, e) =>
            {
                // RowIndex is -1 for header cells. Any cell edit marks the bound LicenseInfoRow
                // dirty; the cast expects every grid item to be a LicenseInfoRow.
                if (e.RowIndex >= 0)
                {
                    ((LicenseInfoRow)_licenses.Rows[e.RowIndex].DataBoundItem).IsDirty = true;
                }
            };
            Button refresh = new Button();
            Bind(refresh, "Update", new Rectangle(5, 232, 120, 25), _viewModel.LicenseInfoViewModel.RefreshLicenseInfoCommand);
            Button oneUse = new Button();
            Bind(oneUse, "Allocate One Use", new Rectangle(130, 232, 140, 25), _viewModel.LicenseInfoViewModel.AcquireSingleUseCommand);
            Button allUses = new Button();
            Bind(allUses, "Allocate All Uses", new Rectangle(275, 232, 140, 25), _viewModel.LicenseInfoViewModel.AcquireAllUsesCommand);
            _toolTip.SetToolTip(refresh, _viewModel.LicenseInfoViewModel.UpdateToolTip);
            _toolTip.SetToolTip(oneUse, _viewModel.LicenseInfoViewModel.AllocateOneUseToolTip);
            _toolTip.SetToolTip(allUses, _viewModel.LicenseInfoViewModel.AllocateAllUsesToolTip);
            licensePage.Controls.AddRange(new Control[] { _licenses, refresh, oneUse, allUses });

            TabPage mobilePage = new TabPage("Mobile Licenses");
            _mobileLicenses.Bounds = new Rectangle(5, 5, 250, 220);
            _mobileLicenses.DisplayMember = "Name";
            _mobileLicenses.SelectedIndexChanged += (sender, e) => ShowMobileUsers();
            _mobileUsers.Bounds = new Rectangle(265, 5, 460, 220);
            // A single click toggles the check and raises ItemCheck, which OnMobileUserCheck
            // handles.
            _mobileUsers.CheckOnClick = true;
            _mobileUsers.ItemCheck += OnMobileUserCheck;
            Button updateMobile = new Button();
            Bind(updateMobile, "Update", new Rectangle(5, 232, 120, 25), _viewModel.MobileLicenseViewModel.RefreshLicenseInfoCommand);
            _toolTip.SetToolTip(updateMobile, _viewModel.MobileLicenseViewModel.UpdateMobileUsersToolTip);
            mobilePage.Controls.AddRange(new Control[] { _mobileLicenses, _mobileUsers, updateMobile });

            _tabs.TabPages.Add(licensePage);
            _tabs.TabPages.Add(mobilePage);
            Controls.Add(_tabs);
        }

        private void AddColumn(string property, string header, bool readOnly)
        {
            _licenses.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, ReadOnly = readOnly });
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names not listed here update no control but still fall through to
            // ShowErrors.
            switch (e.PropertyName)
            {
                case nameof(MainWindowViewModel.ClientID):
                    SetText(_clientId, _viewModel.ClientID);
                    break;
                case nameof(MainWindowViewModel.RegistrationName):
                    SetText(_registrationName, _viewModel.RegistrationName);
                    break;
                case nameof(MainWindowViewModel.CountryCode):
                    _country.Text = _viewModel.CountryCode;
                    break;
                case nameof(MainWindowViewModel.Version):
                    _version.Text = _viewModel.Version;
                    break;
                case nameof(MainWindowViewModel.SupportPlanExpirationDate):
                    _supportPlan.Text = _viewModel.SupportPlanExpirationDate;
                    break;
                case nameof(MainWindowViewModel.SystemID):
                    _systemId.Text = _viewModel.SystemID;
                    break;
                case nameof(MainWindowViewModel.SaveAndUpdateButtonVisible):
                    _saveAndUpdate.Visible = _viewModel.SaveAndUpdateButtonVisible;
                    break;
                case nameof(MainWindowViewModel.EditRegistrationInfoButtonVisible):
                    _editRegistration.Visible = _viewModel.EditRegistrationInfoButtonVisible;
                    break;
            }

            ShowErrors();
        }

        private void SetText(TextBox box, string text)
        {
            // Skipping equal text avoids a needless TextChanged and a reset caret while the user
            // types.
            if (box.Text != text)
            {
                box.Text = text;
            }
        }

        private void ShowErrors()
        {
            // The view model's indexer gives the error text for a property; ErrorProvider clears
            // the icon when that text is empty.
            _errors.SetError(_clientId, _viewModel[nameof(MainWindowViewModel.ClientID)]);
            _errors.SetError(_registrationName, _viewModel[nameof(MainWindowViewModel.RegistrationName)]);
        }

        private void ShowLicenses()
        {
            // Clearing DataSource first makes the grid rebind even when the view model returns the
            // same list instance.
            _licenses.DataSource = null;
            _licenses.DataSource = _viewModel.LicenseInfoViewModel.LicenseInfoList;
        }

        private void ShowMobileLicenses()
        {
            _mobileLicenses.DataSource = null;
            _mobileLicenses.DataSource = _viewModel.MobileLicenseViewModel.LicenseInfoList;
            // DisplayMember is set again after rebinding, so the list shows each row's Name.
            _mobileLicenses.DisplayMember = "Name";
            ShowMobileUsers();
        }

        private void ShowMobileUsers()
        {
            // When nothing is selected, row is null and every user is listed unchecked.
            LicenseInfoRow row = _mobileLicenses.SelectedItem as LicenseInfoRow;
            _fillingMobileUsers = true;
            _mobileUsers.Items.Clear();
            // Items are added in the order of MINOVIOMobileUsers, so a list index is also an index
            // into that list; OnMobileUserCheck relies on this. A user ("u1","Ann","Lee",…) shows
            // as "u1 - Ann Lee"; Item4 is not shown.
            foreach (Tuple<string, string, string, string> user in _viewModel.MobileLicenseViewModel.MINOVIOMobileUsers)
            {
                bool assigned = row != null && row.MobileLicenseInfoList.Any(m => m.UserID == user.Item1);
                _mobileUsers.Items.Add(user.Item1 + " - " + user.Item2 + " " + user.Item3, assigned);
            }

            _fillingMobileUsers = false;
        }

        private void OnMobileUserCheck(object sender, ItemCheckEventArgs e)
        {
            LicenseInfoRow row = _mobileLicenses.SelectedItem as LicenseInfoRow;
            if (_fillingMobileUsers || row == null)
            {
                return;
            }

            string userId = _viewModel.MobileLicenseViewModel.MINOVIOMobileUsers[e.Index].Item1;
            // NewValue is the state the item is about to take, since ItemCheck is raised before
            // the check changes.
            if (e.NewValue == CheckState.Checked)
            {
                row.MobileLicenseInfoList.Add(new MobileLicenseInfoRow { LicenseID = row.LicenseID, UserID = userId });
            }
            else
            {
                // Removes the first assignment with this user id.
                row.MobileLicenseInfoList.Remove(row.MobileLicenseInfoList.First(m => m.UserID == userId));
            }

            // After the change, the assigned count always equals the number of assignment entries.
            row.AssignedUses = row.MobileLicenseInfoList.Count;
            _viewModel.MobileLicenseViewModel.IsDirty = true;
        }
    }
}
