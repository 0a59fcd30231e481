using VelreLor.MvvmInfrastructure.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.ELNETIA.Licensing.Interfaces;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.Core.Entities;
using System.Collections.ObjectModel;

using VelreLor.LicenseAdmin.ViewModels.Properties;
using VelreLor.MvvmInfrastructure.Commands;

namespace VelreLor.LicenseAdmin.ViewModels.ViewModels
{
    public class LicenseInfoViewModel : ViewModelBase
    {
        /// <summary>
        /// Constructor that will throw ArgumentNullException if parameter null
        /// </summary>
        /// <param name="licenseAdminService"></param> license admin service is required, will throw ArgumentNullException if null
        public LicenseInfoViewModel(ILicenseAdminService licenseAdminService)
            : base()
        {
            _licenseAdminService = licenseAdminService ?? throw new ArgumentNullException(nameof(licenseAdminService));
        }

        /// <summary>
        /// Returns a reference of the MainWindowViewModel that this LicenseInfoViewModel is a child of
        /// </summary>
        public MainWindowViewModel MainWindowViewModel { get; set; }


        private readonly ILicenseAdminService _licenseAdminService;
        private ObservableCollection<LicenseInfoRow> _licenseInfoList = new ObservableCollection<LicenseInfoRow>();

        /// <summary>
        /// The license rows used for display and dirty tracking.
        /// </summary>
        public ObservableCollection<LicenseInfoRow> LicenseInfoList
        {
            get
            {
                return _licenseInfoList;
            }
            set
            {
                // Reference comparison; replacing the list with the same instance raises no
                // notification, and IsDirty is not re-raised here.
                if(_licenseInfoList != value)
                {
                    _licenseInfoList = value;
                    RaisePropertyChanged("LicenseInfoList");
                }
            }
        }

        /// <summary>
        /// Needs to return true even if one license info row is dirty. Needs
        /// to have a public set to clear the IsDirty property in the grid
        /// when the user is asked about losing changes.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                // True when any single row is dirty; an empty list is never dirty.
                return _licenseInfoList.Any((lir) => lir.IsDirty);
            }
            set
            {
                // Copies to a List only to use ForEach; setting false clears every row, which
                // discards the dirty state after the user is asked about losing changes.
                _licenseInfoList
                    .ToList()
                    .ForEach((lir) =>
                    {
                        lir.IsDirty = value;
                    });
            }
        }

        // Text describing this tab
        public string HelpText => Resources.LicenseInfoTab_HelpText;

        public RelayCommand RefreshLicenseInfoCommand
        {
            get
            {
                // Forwards to the parent view model, so MainWindowViewModel must be set before the
                // view binds these commands.
                return MainWindowViewModel.RefreshLicenseInfoCommand;
            }
        }

        public RelayCommand AcquireSingleUseCommand
        {
            get
            {
                return MainWindowViewModel.AcquireSingleUseCommand;
            }
        }

        public RelayCommand AcquireAllUsesCommand
        {
            get
            {
                return MainWindowViewModel.AcquireAllUsesCommand;
            }
        }

        public string AllocateAllUsesToolTip => Resources.AllocateAllUses_ToolTip;

        public string AllocateOneUseToolTip => Resources.AllocateOneUse_ToolTip;

        public string UpdateToolTip => Resources.Update_ToolTip;

        // This is a non-bound property that is used by the view for validation and changes
        public bool AllocatedUsesChanged(out Dictionary<License, int> changedRequests)
        {
            bool changesExist = false;
            changedRequests = new Dictionary<License, int>();

            var currentLicenseInfo = _licenseAdminService.LicenseInfo;
            foreach(var licenseInfoRow in LicenseInfoList)
            {
                // First throws when a row has no matching license in the service's current info,
                // so the list must come from that same info.
                var matchingCurrentLicenseInfo = currentLicenseInfo.First(id => id.License.LicenseId.Equals(licenseInfoRow.LicenseID));
                if(matchingCurrentLicenseInfo.License.IsUseCountedLicense)
                {
                    if(licenseInfoRow.AllocatedUses != matchingCurrentLicenseInfo.License.UseCount)
                    {
                        changesExist = true;
                    }
                    // Every use-counted license is added, changed or not, so the dictionary holds
                    // the full requested allocation; the return value alone tells whether anything
                    // differs.
                    changedRequests.Add(matchingCurrentLicenseInfo.License, licenseInfoRow.AllocatedUses);
                }
            }
            // For example, rows with 5 and 3 uses against counts 5 and 2 return true, with both
            // licenses in changedRequests.
            return changesExist;
        }
    }
}
