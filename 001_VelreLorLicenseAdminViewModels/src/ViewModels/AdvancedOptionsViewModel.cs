/*
 * Backs an advanced options dialog whose four commands share one sequence: read any input from
 * MainWindowViewModel.View, close the dialog through that view, call the license admin service,
 * and report through the view. The view is reached only through MainWindowViewModel, so that
 * property has to be assigned before any command executes. View itself may be null, in which case
 * reads yield null and the close and message calls are skipped. The enable and disable commands
 * finish with UpdateButtonsVisibility, which reads the service's state and shows one of the two
 * support tool buttons.
 */
using VelreLor.LicenseAdmin.Core.Interfaces;
using System;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.LicenseAdmin.ViewModels.Properties;

namespace VelreLor.LicenseAdmin.ViewModels.ViewModels
{
    public class AdvancedOptionsViewModel : ViewModelBase
    {
        /// <summary>
        /// Constructor that will throw ArgumentNullException if parameter is null
        /// </summary>
        /// <param name="licenseAdminService"></param> parameter will cause a ArgumentNullException if it is null
        public AdvancedOptionsViewModel(ILicenseAdminService licenseAdminService)
            : base()
        {
            // Failing fast here lets every command body and UpdateButtonsVisibility call the
            // service without a null check.
            _licenseAdminService = licenseAdminService ?? throw new ArgumentNullException(nameof(licenseAdminService));
        }

        /// <summary>
        /// Returns a reference of the MainWindowViewModel that this AdvancedOptionsViewModel is a child of
        /// </summary>
        public MainWindowViewModel MainWindowViewModel { get; set; }

        private readonly ILicenseAdminService _licenseAdminService;

        /// <summary>
        /// Command that executes EnableSupportTools in the LicenseAdminService
        /// </summary>
        private RelayCommand _enableSupportToolsCommand;
        /// <summary>
        /// Created on first read and cached in the backing field, so repeated reads return the same
        /// command instance. If View is null, supportId is null and is still passed to
        /// EnableSupportTools; a false result shows the failure error instead of the success
        /// message.
        /// </summary>
        public RelayCommand EnableSupportToolsCommand
        {
            get
            {
                return _enableSupportToolsCommand ??
                       (_enableSupportToolsCommand =
                        new RelayCommand(
                            (o) =>
                            {
                                // get support id prior to closing the view
                                var supportId = MainWindowViewModel.View?.GetSupportID();

                                // close the view
                                MainWindowViewModel.View?.CloseAdvancedOptions();

                                // attempt to enable support tools
                                if (_licenseAdminService.EnableSupportTools(supportId))
                                {
                                    // display a confirmation message
                                    MainWindowViewModel.View?.ShowMessage(Resources.Enable_Support_Tools_Success);
                                }
                                else
                                {
                                    // display a failure message
                                    MainWindowViewModel.View?.ShowError(Resources.Enable_Support_Tools_Failure);
                                }
                                // Runs whether enabling succeeded or failed, so the buttons follow
                                // the service's state rather than the command's outcome.
                                UpdateButtonsVisibility();
                            },
                            (o) =>
                            {
                                // Always executable; only the two visibility properties differ
                                // between the enabled and disabled states.
                                return true;
                            })
                       );
            }
        }

        /// <summary>
        /// Command that executes DisableSupportTools in the LicenseAdminService
        /// </summary>
        private RelayCommand _disableSupportToolsCommand;
        /// <summary>
        /// Disabling returns no result to check, so the confirmation message is shown after the
        /// service call in every case, then button visibility is recomputed from the service.
        /// </summary>
        public RelayCommand DisableSupportToolsCommand
        {
            get
            {
                return _disableSupportToolsCommand ??
                       (_disableSupportToolsCommand =
                        new RelayCommand(
                            (o) =>
                            {
                                // close the view
                                MainWindowViewModel.View?.CloseAdvancedOptions();

                                // attempt to disable support tools
                                _licenseAdminService.DisableSupportTools();

                                // display a confimation message
                                MainWindowViewModel.View?.ShowMessage(Resources.Disable_Support_Tools);
                                UpdateButtonsVisibility();
                            },
                            (o) =>
                            {
                                return true;
                            })
                       );
            }
        }

        /// <summary>
        /// Command that executes CopyLicenseFileToGlobal in the LicenseAdminService
        /// </summary>
        private RelayCommand _selectLicenseFileCommand;
        /// <summary>
        /// Shows no message and does not refresh button visibility; the dialog closes even when no
        /// file location was supplied.
        /// </summary>
        public RelayCommand SelectLicenseFileCommand
        {
            get
            {
                return _selectLicenseFileCommand ??
                       (_selectLicenseFileCommand =
                        new RelayCommand(
                            (o) =>
                            {
                                // get file name prior to closing the view
                                var licenseFileLocation = MainWindowViewModel.View?.GetLicenseFileLocation();

                                // close the view
                                MainWindowViewModel.View?.CloseAdvancedOptions();

                                // if provided location successfully retrieved then copy the license file
                                if (!String.IsNullOrEmpty(licenseFileLocation))
                                {
                                    // Reached only for a non-empty path, which is passed on
                                    // exactly as the view returned it; a null View leaves the
                                    // location null and skips the copy.
                                    _licenseAdminService.CopyLicenseFileToGlobal(licenseFileLocation);
                                }
                            },
                            (o) =>
                            {
                                return true;
                            })
                       );
            }
        }

        /// <summary>
        /// Command that executes OverwriteVersionHash in the LicenseAdminService
        /// </summary>
        private RelayCommand _getVersionHashCommand;
        /// <summary>
        /// Follows the enable command's pattern: the hash is read before closing, a null hash is
        /// still passed on, and the service's boolean picks the success or failure text. Support
        /// tool button visibility is not refreshed afterwards.
        /// </summary>
        public RelayCommand GetVersionHashCommand
        {
            get
            {
                return _getVersionHashCommand ??
                       (_getVersionHashCommand =
                        new RelayCommand(
                            (o) =>
                            {
                                // get version hash value prior to closing the view
                                var versionHash = MainWindowViewModel.View?.GetVersionHash();

                                // close the view
                                MainWindowViewModel.View?.CloseAdvancedOptions();

                                // attempt to overwrite the version hash with the provided value
                                if (_licenseAdminService.OverwriteVersionHash(versionHash))
                                {
                                    MainWindowViewModel.View?.ShowMessage(Resources.Overwrite_Version_Hash_Success);
                                }
                                else
                                {
                                    MainWindowViewModel.View?.ShowError(Resources.Overwrite_Version_Hash_Failure);
                                }
                            },
                            (o) =>
                                {
                                    return true;
                                })
                       );
            }
        }

        /// <summary>
        /// Read-only texts delegated to the resource strings on every get; nothing is cached on the
        /// view model.
        /// </summary>
        public string DisableSupportToolsToolTip => Resources.DisableSupportTools_ToolTip;

        public string EnableSupportToolsToolTip => Resources.EnableSupportTools_ToolTip;

        public string UseLicenseFileToolTip => Resources.UseLicenseFile_ToolTip;

        public string UseVersionHashToolTip => Resources.UseVersionHash_ToolTip;

        public string NoteText => Resources.AdvancedOptions_Note;

        /// <summary>
        /// False until UpdateButtonsVisibility first runs, since the constructor does not call it.
        /// </summary>
        private bool _enableSupportToolsButtonVisible;
        public bool EnableSupportToolsButtonVisible
        {
            get
            {
                return _enableSupportToolsButtonVisible;
            }
            set
            {
                // Notifying only on an actual change keeps repeated refreshes with an unchanged
                // service state from raising PropertyChanged.
                if (_enableSupportToolsButtonVisible != value)
                {
                    _enableSupportToolsButtonVisible = value;
                    RaisePropertyChanged("EnableSupportToolsButtonVisible");
                }
            }
        }

        /// <summary>
        /// Kept opposite to the enable flag by UpdateButtonsVisibility; both start false, so
        /// neither button shows before the first refresh.
        /// </summary>
        private bool _disableSupportToolsButtonVisible;
        public bool DisableSupportToolsButtonVisible
        {
            get
            {
                return _disableSupportToolsButtonVisible;
            }
            set
            {
                if (_disableSupportToolsButtonVisible != value)
                {
                    _disableSupportToolsButtonVisible = value;
                    RaisePropertyChanged("DisableSupportToolsButtonVisible");
                }
            }
        }
        /// <summary>
        /// Queries the service on each call instead of tracking state locally. Example: if
        /// AreSupportToolsEnabled returns true, Enable becomes false and Disable true; a later call
        /// returning false swaps them, and each setter notifies only because its value flipped.
        /// </summary>
        public void UpdateButtonsVisibility()
        {
            if (_licenseAdminService.AreSupportToolsEnabled())
            {
                EnableSupportToolsButtonVisible = false;
                DisableSupportToolsButtonVisible = true;
            }
            else
            {
                EnableSupportToolsButtonVisible = true;
                DisableSupportToolsButtonVisible = false;
            }
        }
    }
}
