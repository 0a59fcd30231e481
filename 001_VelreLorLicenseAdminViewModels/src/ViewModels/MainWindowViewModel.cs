/*
 * Drives the license administration main window: it shows registration details and license rows,
 * and it turns user commands into calls on the license and mobile license services. Most service
 * calls go through PhoneHome, which reports errors to the view. PhoneHome then either clears the
 * registration or reloads everything through RefreshAllData. RefreshAllData checks the user's
 * security role, fills the header fields and rebuilds the rows through RefreshAllInfoTabs. The
 * rebuilt list is pushed to the license, mobile and advanced child view models, so all tabs show
 * the same rows after each refresh. Validation errors stay quiet until
 * AutoUpdateMissingRegistrationAsync has completed.
 */
using Sage.ELNETIA.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core;
using VelreLor.LicenseAdmin.Core.Entities;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.ViewModels.Properties;
using VelreLor.LicenseAdmin.ViewModels.ViewModelViews;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace VelreLor.LicenseAdmin.ViewModels.ViewModels
{
	public class MainWindowViewModel : ViewModelBase, IDataErrorInfo
	{
		/// <summary>
		/// Day thresholds for GetExpirationMessages, checked from smallest to largest, so each
		/// remaining-day count falls into the first band that contains it.
		/// </summary>
		const int DAILY_WARN = 10;
		const int SECOND_WARN = 30;
		const int FIRST_WARN = 60;

		readonly ILicenseAdminService _licenseAdminService;
		readonly IMobileLicenseService _mobileLicenseService;

		public MainWindowViewModel(ILicenseAdminService licenseAdminService, IMobileLicenseService mobileLicenseService)
		{
			_licenseAdminService = licenseAdminService ?? throw new ArgumentNullException(nameof(licenseAdminService));
			_mobileLicenseService = mobileLicenseService ?? throw new ArgumentNullException(nameof(mobileLicenseService));

			// Each child view model gets a back reference to this instance so it can reach the
			// shared rows and call back into the main window.
			LicenseInfoViewModel = new LicenseInfoViewModel(licenseAdminService) { MainWindowViewModel = this };
			MobileLicenseViewModel = new MobileLicenseViewModel(licenseAdminService) { MainWindowViewModel = this };
			AdvancedOptionsViewModel = new AdvancedOptionsViewModel(licenseAdminService) { MainWindowViewModel = this };
		}

		#region PUBLIC METHODS

		public async Task AutoUpdateMissingRegistrationAsync()
		{
			try
			{
				// Runs the service call on a thread pool thread so the caller is not blocked while
				// it waits.
				await Task.Run(() => _licenseAdminService.AutoUpdateMissingRegistration());
				}
			catch (Exception ex)
			{
				LogException(ex);
				// On failure the exception is rethrown before the initialized flag is set, so
				// Validate keeps reporting no errors.
				throw;
			}
			// From here on, Validate reports empty ClientID or RegistrationName as errors.
			_licenseServiceInitialized = true;

			RefreshAllInfoTabs();
		}

		#endregion PUBLIC METHODS

		#region PUBLIC PROPERTIES

		public LicenseInfoViewModel LicenseInfoViewModel
		{
			get => _licenseInfoViewModel;
			set
			{
				if (_licenseInfoViewModel != value)
				{
					_licenseInfoViewModel = value;
					RaisePropertyChanged(nameof(LicenseInfoViewModel));
				}
			}
		}

		public MobileLicenseViewModel MobileLicenseViewModel
		{
			get => _mobileLicenseViewModel;
			set
			{
				if (_mobileLicenseViewModel != value)
				{
					_mobileLicenseViewModel = value;
					RaisePropertyChanged(nameof(MobileLicenseViewModel));
				}
			}
		}

		public AdvancedOptionsViewModel AdvancedOptionsViewModel
		{
			get => _advancedOptionsViewModel;
			set
			{
				if (_advancedOptionsViewModel != value)
				{
					_advancedOptionsViewModel = value;
					RaisePropertyChanged(nameof(AdvancedOptionsViewModel));
				}
			}
		}

		public IMainWindowViewModelView View { get; set; }

		public ObservableCollection<LicenseInfoRow> LicenseInfoList
		{
			get => _licenseInfoList;
			set
			{
				if (_licenseInfoList != value)
				{
					_licenseInfoList = value;
					RaisePropertyChanged(nameof(LicenseInfoList));
				}
			}
		}

		public string ClientID
		{
			get => _clientID;
			set
			{
				if (_clientID == value)
					return;

				_clientID = value;
				RaisePropertyChanged(nameof(ClientID));
			}
		}	

		public string RegistrationName
		{
			get => _registrationName;
			set
			{
				if (_registrationName == value)
					return;

				_registrationName = value;
				RaisePropertyChanged(nameof(RegistrationName));
			}
		}

		public string CountryCode
		{
			get => _countryCode;
			set
			{
				if (_countryCode == value)
					return;

				_countryCode = value;
				RaisePropertyChanged(nameof(CountryCode));
			}
		}

		public string Version
		{
			get => _version;
			set
			{
				if (_version == value)
					return;

				_version = value;
				RaisePropertyChanged(nameof(Version));
			}
		}

		public string SupportPlanExpirationDate
		{
			get => _supportPlanExpirationDate;
			set
			{
				if (_supportPlanExpirationDate == value)
					return;

				_supportPlanExpirationDate = value;
				RaisePropertyChanged(nameof(SupportPlanExpirationDate));
			}
		}

		public string SystemID
		{
			get => _systemID;
			set
			{
				if (_systemID == value)
					return;

				_systemID = value;
				RaisePropertyChanged(nameof(SystemID));
			}
		}

		public bool EditRegistrationInfoButtonVisible
		{
			get => _editRegistrationInfoButtonVisible;
			set
			{
				if (_editRegistrationInfoButtonVisible == value)
					return;

				_editRegistrationInfoButtonVisible = value;
				RaisePropertyChanged(nameof(EditRegistrationInfoButtonVisible));
			}
		}

		public bool SaveAndUpdateButtonVisible
		{
			get => _saveAndUpdateButtonVisible;
			set
			{
				if (_saveAndUpdateButtonVisible == value)
					return;

				_saveAndUpdateButtonVisible = value;
				RaisePropertyChanged(nameof(SaveAndUpdateButtonVisible));
			}
		}
		
		public string Error => "Error";

		#region Tool Tips

		public string ExpirationDateToolTip => Resources.ExpirationDate_ToolTip;

		public string VersionToolTip => Resources.Version_ToolTip;

		public string SystemIDToolTip => Resources.SystemID_ToolTip;

		public string EditRegistrationInformationToolTip => Resources.EditRegistrationInformation_ToolTip;

		public string DeauthorizeServerToolTip => Resources.DeauthorizeServer_ToolTip;

		public string DisplayAdvancedOptionsToolTip => Resources.AdvancedOptions_ToolTip;

		#endregion Tool Tips
		#endregion

		#region PUBLIC COMMANDS

		/// <summary>
		/// IDataErrorInfo indexer; bindings ask it for each property name and get an empty string
		/// when the property is valid.
		/// </summary>
		public string this[string propertyName] => Validate(propertyName);

		public RelayCommand RefreshLicenseInfoCommand => _refreshLicenseInfoCommand ?? (_refreshLicenseInfoCommand = new RelayCommand(
			o =>
			{
				RefreshLicenseInfo();
			},
			o => true));

		public RelayCommand DeauthorizeServerCommand => _deauthorizeServerCommand ?? (_deauthorizeServerCommand = new RelayCommand(
			o =>
			{
				DeauthorizeServer();
			},
			o => true));

		public RelayCommand UpdateLicenseInfoCommand => _updateLicenseInfoCommand ?? (_updateLicenseInfoCommand = new RelayCommand(
			o =>
			{
				ResetLicenseInfo();
			},
			o => true));

		public RelayCommand EditRegistrationInfoCommand => _editRegistrationInfoCommand ?? (_editRegistrationInfoCommand = new RelayCommand(
			o =>
			{
				EditRegistrationInfo();
			},
			o => true));

		public RelayCommand DisplayAdvancedOptionsCommand => _displayAdvancedOptionsCommand ?? (_displayAdvancedOptionsCommand = new RelayCommand(
			o =>
			{
				View?.DisplayAdvancedOptions();
			},
			o => true));

		public System.Windows.Input.ICommand HelpCommand
		{
			get
			{
				if (this._helpCommand == null)
				{
					this._helpCommand = new RelayCommand(
						(param) =>
						{
							if (this.View != null)
							{
								this.View.ShowHelp(this._helpTopic);
							}
						});
				}

				return this._helpCommand;
			}
		}

		public RelayCommand AcquireAllUsesCommand => _acquireAllUsesCommand ?? (_acquireAllUsesCommand = new RelayCommand(
			o =>
			{
				AcquireAllUses();
			},
			o => true));

		public RelayCommand AcquireSingleUseCommand => _acquireSingleUseCommand ?? (_acquireSingleUseCommand = new RelayCommand(
			o =>
			{
				AcquireSingleUse();
			},
			o => true));

		public RelayCommand SettingsDefaultCommand => _settingsDefaultCommand ?? (_settingsDefaultCommand = new RelayCommand(
			o =>
			{
				// Shows a fixed message box and does nothing else.
				System.Windows.Forms.MessageBox.Show("default command");
			},
			o => true));

		#endregion COMMANDS

		#region PUBLIC MISC METHODS

		/// <summary>
		/// Raises change notifications without changing values, so bindings read the two fields
		/// again and ask the indexer for their errors again.
		/// </summary>
		public void RaiseRegistrationInfoChange()
		{
			RaisePropertyChanged(nameof(ClientID));
			RaisePropertyChanged(nameof(RegistrationName));
		}

		public void UpdateMobileLicenses()
		{
			// Does nothing unless the mobile tab has marked edits, so an unchanged store is not
			// rewritten.
			if (!_mobileLicenseViewModel.IsDirty)
				return;

			var mobileLicenseRows = new List<MobileLicenseInfoRow>();

			// Flattens the mobile rows from every license row into one list and stamps each with
			// the license it sits under. The whole set then goes to the store in one call.
			foreach (var licenseInfoRow in LicenseInfoList)
			{
				if (licenseInfoRow.MobileLicenseInfoList.Count > 0)
					foreach (var mobileLicenseInfoRow in licenseInfoRow.MobileLicenseInfoList)
					{
						mobileLicenseInfoRow.LicenseID = licenseInfoRow.LicenseID;
						mobileLicenseRows.Add(mobileLicenseInfoRow);
					}
			}
			_mobileLicenseService.UpdateMobileDataStore(mobileLicenseRows);
			_mobileLicenseViewModel.IsDirty = false;
		}

		public void GenerateSystemID()
		{
			SystemID = _licenseAdminService.SystemFingerprintHashId;
		}

		public void RefreshAllData()
		{
			var registrationInfo = _licenseAdminService.RegistrationInfo;

			// Starts at Retry so the loop runs at least once. VerifySecurity returns Retry when
			// the logon succeeds but the user lacks the admin role, and in that case the logon is
			// offered again.
			var verificationStatus = VerifySecurityStatus.Retry;
			while (verificationStatus == VerifySecurityStatus.Retry)
			{
				verificationStatus = VerifySecurity();
				if (verificationStatus == VerifySecurityStatus.Canceled || verificationStatus == VerifySecurityStatus.Failed)
				{
					// A cancelled or failed security check closes the window instead of showing
					// data.
					View.Close();
					return;
				}
			}

			ClientID = registrationInfo.ClientId;
			RegistrationName = registrationInfo.RegistrationName;
			CountryCode = _licenseAdminService.GetCountryFromRegistry();
			Version = FileVersionInfo.GetVersionInfo(GetType().Assembly.Location).FileVersion;
			// The "d" format gives the short date pattern of the current culture.
			SupportPlanExpirationDate = _licenseAdminService.SupportPlanExpiration.ToString("d");

			RefreshAllInfoTabs();
			View?.LockDownHeaderInfo();
			UpdateButtonsVisibility();
		}

		public void UpdateButtonsVisibility()
		{
			// Exactly one of the two buttons is visible. Edit shows once both registration fields
			// are filled, and Save and Update shows while either one is empty.
			if (!string.IsNullOrEmpty(ClientID) && !string.IsNullOrEmpty(RegistrationName))
			{
				EditRegistrationInfoButtonVisible = true;
				SaveAndUpdateButtonVisible = false;
			}
			else
			{
				EditRegistrationInfoButtonVisible = false;
				SaveAndUpdateButtonVisible = true;
			}

			AdvancedOptionsViewModel.UpdateButtonsVisibility();
		}

		/// <summary>
		/// Each tuple pairs a message with a key. The key is empty for messages that cannot be
		/// suppressed, and for the rest it is the value that SetExpDontShow later records.
		/// </summary>
		public IEnumerable<Tuple<string, string>> GetExpirationMessages()
		{
			var result = new List<Tuple<string, string>>();
			
			// get the lastUpdate from the service
			var lastUpdate = _licenseAdminService.LastUpdate;

			// MinValue means no update has been recorded, so no message is produced.
			if (lastUpdate == DateTime.MinValue)
				return result;

			// create a DateTime object that would indicate when the LastUpdate would've expired
			var expiration = lastUpdate.AddYears(1);

			// get the difference between today and the DateTime we just created
			var timeSpan = expiration - DateTime.Today;
			// Days truncates toward zero, so a gap of less than one whole day in either direction
			// counts as 0.
			var daysUntilExpiration = timeSpan.Days;

			// Only a gap of a full day or more past the expiration counts as expired.
			if (daysUntilExpiration < 0)
			{
				result.Add(new Tuple<string, string>(Resources.Expiration_Expired, ""));
				return result;
			}

			// Within 10 days a warning is always shown with an empty key, so it cannot be
			// suppressed. A count of exactly 1 uses the singular text.
			if (daysUntilExpiration <= DAILY_WARN)
			{
				result.Add(new Tuple<string, string>(daysUntilExpiration == 1 ? Resources.Expiration_Warn1 : string.Format(Resources.Expiration_Warn, daysUntilExpiration), ""));
				return result;
			}

			if (daysUntilExpiration <= SECOND_WARN)
			{
				// The key is the expiration date plus 's' for the 11 to 30 day band, or 'f' for
				// the 31 to 60 day band. Each band can be dismissed on its own, once per
				// expiration. For example, 25 days left uses the 's' key.
				var mqName = expiration.ToShortDateString() + 's';
				if (!_licenseAdminService.DoNotShowExpMsg(mqName))
					result.Add(new Tuple<string, string>(string.Format(Resources.Expiration_Warn, daysUntilExpiration), mqName));
				return result;
			}
			if (daysUntilExpiration <= FIRST_WARN)
			{
				var mqName = expiration.ToShortDateString() + 'f';
				if (!_licenseAdminService.DoNotShowExpMsg(mqName))
					result.Add(new Tuple<string, string>(string.Format(Resources.Expiration_Warn, daysUntilExpiration), mqName));
				return result;
			}

			// More than 60 days left produces no message.
			return result;
		}

		public IEnumerable<string> GetDependencyWarnings()
		{
			// Yields one message for each dependency pair where the dependent license has
			// allocated uses but the license it needs has none. For example, app A with 2 uses
			// whose dependency B has 0 gives one message naming A and B. First throws if a
			// descriptor id is missing.
			var depWarn = CommonDefs.AppDependencies
				.Where(dependency => UseCountRequested(dependency.Key) > 0 && UseCountRequested(dependency.Value) == 0)
				.Select(dependency => new 
				{
					dependency,
					appDesc = CommonDefs.LicenseDescriptors.First(ld => ld.Id.Equals(dependency.Key)).Description
				})
				.Select(d => new
				{
					d.dependency,
					d.appDesc,
					depDesc = CommonDefs.LicenseDescriptors.First(ld => ld.Id.Equals(d.dependency.Value)).Description
				})
				.Select(d => new Tuple<string, string>(d.appDesc, d.depDesc))
				.ToList()
				.Select(d => string.Format(Resources.Dependency_Warn, d.Item1, d.Item2));

			// Only the last Select is deferred, so the formatting runs each time the result is
			// enumerated.
			return depWarn;
		}

		public void SetExpDontShow(IEnumerable<string> regVals)
		{
			foreach (var r in regVals)
			{
				_licenseAdminService.SetDoNotShowExpMsg(r);
			}
		}

		public PhoneHomeResult RefreshLicenseInfo()
		{
			// Dependency problems stop the refresh before anything is saved or sent to the
			// service.
			if (GetDependencyWarnings().Any())
			{
				View?.ShowDependencyMessages();
				return PhoneHomeResult.NullOrEmptyFingerprintHashId;
			}

			// Mobile assignments are saved before the phone-home call, because PhoneHome rebuilds
			// the rows from the service and the stores.
			UpdateMobileLicenses();

			// Changed allocation counts from the license tab are passed to the service first, so
			// the following PhoneHome requests those counts.
			if (LicenseInfoViewModel.AllocatedUsesChanged(out Dictionary<License, int> newAllocationUses))
			{
				_licenseAdminService.SetAllocationModeAquireRequested(newAllocationUses);
			}

			return PhoneHome();
		}

		public string GetServerName()
		{
			return _licenseAdminService.ServerName;
		}

		#endregion PUBLIC MISC METHODS	

		#region PRIVATE

		private int UseCountRequested(string appId)
		{
			// A license with no row counts as 0 requested uses.
			return LicenseInfoList.FirstOrDefault(li => li.LicenseID.Equals(appId))?.AllocatedUses ?? 0;
		}

		void EditRegistrationInfo()
		{
			// Offline, or with no licenses, the fields are cleared directly. Otherwise the server
			// must be deauthorized first, and a declined prompt or a Failed result keeps the
			// registration.
			if (!_licenseAdminService.Offline && LicenseInfoList.Count > 0)
			{
				if (View?.DisplayDeauthorizeServerMessage() != true)
					return;

				var result = DeauthorizeServer();
				if (result == DeauthorizeLicenseServerResult.Failed)
					return;
			}

			ClearRegistrationData();
		}

		private void AcquireAllUses()
		{
			_licenseAdminService.SetAllocationModeAquireAll();

			var result = PhoneHome();
			var regInfo = _licenseAdminService.RegistrationInfo;
			// After a successful acquire-all for one specific hard-coded registration, it requests
			// the SECOND_WARN value (30) for every license and phones home a second time.
			if (result == PhoneHomeResult.Ok && regInfo.ClientId.Equals("12121212", StringComparison.OrdinalIgnoreCase) && 
					regInfo.RegistrationName.Equals("EXAMPLE TRADING COMPANY", StringComparison.OrdinalIgnoreCase))
			{
				var newAllocationUses = _licenseAdminService.LicenseInfo.ToDictionary(li => li.License, li => SECOND_WARN);
				_licenseAdminService.SetAllocationModeAquireRequested(newAllocationUses);

				PhoneHome();
			}
		}

		private void AcquireSingleUse()
		{
			// First acquires all uses. If that succeeds, it switches to single-use mode and phones
			// home again, so this takes two round trips.
			_licenseAdminService.SetAllocationModeAquireAll();

			var result = PhoneHome();
			if (result != PhoneHomeResult.Ok)
				return;

			_licenseAdminService.SetAllocationModeAquireSingle();
			PhoneHome();
		}

		void ResetLicenseInfo()
		{
			// Both registration fields are required; otherwise the command does nothing.
			if (string.IsNullOrEmpty(ClientID) || string.IsNullOrEmpty(RegistrationName))
				return;

			try
			{
				var result = View?.DisplayUseAllocationWindow(Resources.UseAllocationWindow_Message);
				// Cancel returns before the registration is stored on the service. With no view
				// the result is null, so the registration is stored but no acquire runs.
				if (result == AllocationCountResult.Cancel)
					return;

				var registrationInfo = new RegistrationInfo(ClientID, RegistrationName);
				_licenseAdminService.RegistrationInfo = registrationInfo;

				switch (result)
				{
					case AllocationCountResult.AllocateOneUse:
						AcquireSingleUse();
						break;
					case AllocationCountResult.AllocateAllUses:
						AcquireAllUses();
						break;
					default:
						break;
				}
			}
			catch (Exception ex)
			{
				LogException(ex);
				View?.ShowError(ex.Message);
			}
		}

		private DeauthorizeLicenseServerResult DeauthorizeServer()
		{
			View?.SetWaitCursor(true);

			var result = _licenseAdminService.DeauthorizeLicenseServer();
			// NotActivated counts as success here, so the tabs are refreshed for it as for Ok.
			if (result == DeauthorizeLicenseServerResult.Ok || result == DeauthorizeLicenseServerResult.NotActivated)
				RefreshAllInfoTabs();
			else
			{
				View?.SetWaitCursor(false);
				View?.DisplayDeauthorizeLicenseServerResultError(result);
			}

			// Runs for every result, so button visibility matches whatever state the service
			// reports now.
			UpdateButtonsVisibility();
			View?.SetWaitCursor(false);
			
			return result;
		}

		private PhoneHomeResult PhoneHome()
		{
			View?.SetWaitCursor(true);

			var result = _licenseAdminService.PhoneHome();
			// A failed result is reported to the view, but only the two errors below clear the
			// registration. Every other result, failed or not, reloads all data.
			if (result != PhoneHomeResult.Ok)
				View?.DisplayUpdateEntitlementsResultError(result);

			if (result == PhoneHomeResult.TransactionError || result == PhoneHomeResult.ArgumentError)
				ClearRegistrationData();
			else
				RefreshAllData();

			View?.SetWaitCursor(false);
			View?.ShowDependencyMessages();

			return result;
		}

		private void ClearRegistrationData()
		{
			// Only the registration-related fields are cleared; CountryCode, Version and SystemID
			// keep their values.
			ClientID = string.Empty;
			RegistrationName = string.Empty;
			SupportPlanExpirationDate = string.Empty;

			RefreshAllInfoTabs();
			// Unlocks the header for editing; UpdateButtonsVisibility then shows Save and Update
			// because the fields are now empty.
			View?.UnlockHeaderInfo();
			UpdateButtonsVisibility();
		}

		private void RefreshAllInfoTabs()
		{
			RefreshLicenseInfoRows();

			LicenseInfoViewModel.LicenseInfoList = LicenseInfoList;
			// The rows have just been rebuilt from the service, so the license tab has no unsaved
			// allocation edits.
			LicenseInfoViewModel.IsDirty = false;

			MobileLicenseViewModel.LicenseInfoList = LicenseInfoList;
		}

		void RefreshLicenseInfoRows()
		{
			// Rows are sorted by license description before they are built.
			var licenseInfoList = _licenseAdminService.LicenseInfo.ToList();
			licenseInfoList.Sort(Utilities.CompareLicenseInfoByDescription);

			var infoList = new ObservableCollection<LicenseInfoRow>();

			// Mobile users are read once and then filtered for each license, instead of being read
			// for each row.
			var mobileLicenses = ReadMobileLicenses();

			foreach (var licenseInfo in licenseInfoList)
			{
				var description = Utilities.DescriptionForLicense(licenseInfo.License, CommonDefs.LicenseDescriptors);
				var isExpiringFlag = licenseInfo.License.IsExpiringLicense;

				var licMobileLicenses = MobileLicensesForLicenseID(mobileLicenses, licenseInfo.License.LicenseId);

				var row = new LicenseInfoRow
				{
					LicenseID = licenseInfo.License.LicenseId,
					MobileLicenseInfoList = licMobileLicenses,
					Name = description,
					AssignedUses = licMobileLicenses.Count,
					AllocatedUses = licenseInfo.License.IsUseCountedLicense ? licenseInfo.License.UseCount : 1,
					AvailableUses = licenseInfo.License.IsUseCountedLicense ? _licenseAdminService.UnallocatedUseCount(licenseInfo) : 0,
					TotalUses = licenseInfo.License.IsUseCountedLicense ? licenseInfo.TotalUseCount : 1, 
					Type = isExpiringFlag ? "Subscription" : "Non-subscription",
					ExpirationDate = isExpiringFlag? _licenseAdminService.GetUserFriendlyExpirationDateString(licenseInfo.License) : ""
				};
				infoList.Add(row);
			}

			LicenseInfoList = infoList;
		}

		ObservableCollection<MobileLicenseInfoRow> ReadMobileLicenses()
		{
			var mobileLicenses = new ObservableCollection<MobileLicenseInfoRow>();
			var users = _mobileLicenseService.ReadMobileUsers();

			foreach (var mobileUser in users)
			{
				mobileLicenses.Add(mobileUser);
			}

			return mobileLicenses;
		}

		ObservableCollection<MobileLicenseInfoRow> MobileLicensesForLicenseID(ObservableCollection<MobileLicenseInfoRow> mobileLicenses, string licenseId)
		{
			var licMobileLicenses = new ObservableCollection<MobileLicenseInfoRow>();

			foreach (var ml in mobileLicenses)
			{
				// Uses an ordinal, case-sensitive match on the license id.
				if (string.Compare(ml.LicenseID, licenseId, StringComparison.Ordinal) == 0)
				{
					licMobileLicenses.Add(ml);
				}
			}

			return licMobileLicenses;
		}

		public enum VerifySecurityStatus
		{
			Succeed,
			Failed,
			Canceled,
			Retry
		}

		public VerifySecurityStatus VerifySecurity()
		{
			// A successful check is cached, so later refreshes in this session skip the logon.
			if (_verifiedSecurity)
				return VerifySecurityStatus.Succeed;

			try
			{
				// When restrictions are not enforced, the check succeeds without a logon.
				if (Sage.Business.Security.SecurityServices.EnforceSecurityRestrictions())
				{
					if (!Sage.Business.Security.SecurityServices.SecurityIsCompatible())
						throw new Exception(Resources.IncompatibleFiles_Error);

					Sage.Windows.Forms.ActivitySecurity.MINOVIO.LogonHelper.useEnforceSecurityDirect = true;
					if (!Sage.Windows.Forms.ActivitySecurity.MINOVIO.LogonHelper.Logon(null))
						return VerifySecurityStatus.Canceled;

					// A user who logs on but lacks the Application Administrator role sees a
					// message and gets Retry, which makes RefreshAllData prompt again.
					if (!Sage.Business.Security.SecurityServices.CurrentUserIsRoleMember("Application Administrator"))
					{
						Sage.Windows.Forms.Controls.TaskMessageBox.Show(Resources.ApplicationAdmin_Error, Resources.LogonDialog_Title,
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, new Sage.Windows.Forms.Controls.TaskMessageBoxOptions(), string.Empty);
						return VerifySecurityStatus.Retry;
					}
				}

				_verifiedSecurity = true;
				return VerifySecurityStatus.Succeed;
			}
			catch (Exception ex)
			{
				LogException(ex);
				Sage.Windows.Forms.Controls.TaskMessageBox.Show(ex.Message, Resources.LogonDialog_Title, 
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None, new Sage.Windows.Forms.Controls.TaskMessageBoxOptions(), string.Empty);
				return VerifySecurityStatus.Failed;
			}
		}

		void LogException(Exception error)
		{
			// Writes the full exception text, stack trace included, as a fatal error under this
			// class's name.
			Sage.Diagnostics.EventLogger.WriteMessage(GetType().Name, error.ToString(), Sage.Diagnostics.MessageType.FatalError, true);
		}

		private string Validate(string propertyName)
		{
			var errorMsg = string.Empty;

			// Before initialization completes, every property reports no error, so empty fields
			// are not flagged at startup.
			if (!_licenseServiceInitialized)
				return errorMsg;

			// Only ClientID and RegistrationName are checked; every other property name gets an
			// empty string.
			switch (propertyName)
			{
				case nameof(ClientID):
					if (string.IsNullOrEmpty(ClientID))
						errorMsg = Resources.ClientID_Error;
					break;

				case nameof(RegistrationName):
					if (string.IsNullOrEmpty(RegistrationName))
						errorMsg = Resources.RegistrationName_Error;
					break;
			}

			return errorMsg;
		}

		ObservableCollection<string> _mobileUsers = new ObservableCollection<string>();
		LicenseInfoViewModel _licenseInfoViewModel;
		MobileLicenseViewModel _mobileLicenseViewModel;
		AdvancedOptionsViewModel _advancedOptionsViewModel;

		ObservableCollection<LicenseInfoRow> _licenseInfoList = new ObservableCollection<LicenseInfoRow>();

		private string _clientID = string.Empty;
		private string _registrationName = string.Empty;
		private string _countryCode = string.Empty;
		private string _version = string.Empty;
		private string _supportPlanExpirationDate = string.Empty;
		private string _systemID = string.Empty;

		private string _helpTopic = string.Empty;

		private RelayCommand _refreshLicenseInfoCommand;
		private RelayCommand _deauthorizeServerCommand;
		private RelayCommand _updateLicenseInfoCommand;
		private RelayCommand _acquireAllUsesCommand;
		private RelayCommand _acquireSingleUseCommand;
		private RelayCommand _displayAdvancedOptionsCommand;
		private RelayCommand _settingsDefaultCommand;
		private RelayCommand _editRegistrationInfoCommand;
		/// <summary>
		/// Set after the first successful VerifySecurity call and never reset here.
		/// </summary>
		private bool _verifiedSecurity;
		private bool _editRegistrationInfoButtonVisible;
		private bool _saveAndUpdateButtonVisible;
		/// <summary>
		/// Set only after AutoUpdateMissingRegistrationAsync succeeds; it gates Validate.
		/// </summary>
		private bool _licenseServiceInitialized;

		private System.Windows.Input.ICommand _helpCommand;

		#endregion PRIVATE
	}
}
