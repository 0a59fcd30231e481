/*
 * Backs a mobile-license view by filtering license rows to mobile license IDs and holding an
 * observable list of mobile users loaded from ILicenseAdminService. Initialize fills that user
 * list synchronously. FetchUsersListAsync refills it the same way and then returns the service's
 * async user dictionary. The view reaches FetchUsersListAsync either through FetchListAsync or
 * through the "User" key of FetchViewListAsync. MainWindowViewModel must be assigned before
 * RefreshLicenseInfoCommand is read, because that getter dereferences it.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.LicenseAdmin.Core;
using VelreLor.LicenseAdmin.Core.Interfaces;
using VelreLor.LicenseAdmin.Core.Entities;
using System.Collections.ObjectModel;

namespace VelreLor.LicenseAdmin.ViewModels.ViewModels
{
    public class MobileLicenseViewModel : ViewModelBase
    {
        private readonly ILicenseAdminService _licenseAdminService;
        private bool _isDirty;
        private ObservableCollection<LicenseInfoRow> _licenseInfoRows = new ObservableCollection<LicenseInfoRow>();
        /// <summary>
        /// Each tuple copies the four items of one user from GetMINOVIOUsers; this instance is
        /// cleared and refilled on reload rather than replaced.
        /// </summary>
        private ObservableCollection<Tuple<string, string, string, string>> _mobileUsers = new ObservableCollection<Tuple<string, string, string, string>>();
        /// <summary>
        /// Stays null until FetchListAsync is first read.
        /// </summary>
        private Func<Task<Dictionary<string, Dictionary<string, string>>>> _fetchListAsync;
        /// <summary>
        /// Stays null until FetchViewListAsync is first read.
        /// </summary>
        private Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>> _fetchViewListAsync;

        public MobileLicenseViewModel(ILicenseAdminService licenseAdminService)
        {

            _licenseAdminService = licenseAdminService ?? throw new ArgumentNullException(nameof(licenseAdminService));

        }

        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                // Only stores the value; unlike the other setters, no PropertyChanged is raised
                // for IsDirty.
                if (_isDirty != value)
                {
                    _isDirty = value;
                }
            }
        }

        /// <summary>
        /// Must be set before RefreshLicenseInfoCommand is read, or that getter throws
        /// NullReferenceException.
        /// </summary>
        public MainWindowViewModel MainWindowViewModel { get; set; }

        public void Initialize()
        {
            InitializeMobileUsersList();
        }

        public ObservableCollection<LicenseInfoRow> LicenseInfoList
        {
            get { return _licenseInfoRows; }
            // Keeps, in input order, only rows whose LicenseID matches an entry of
            // CommonDefs.MobileLicenseIds. For example, rows with IDs A, M, B where only M is a
            // mobile ID leave a one-row list.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException(nameof(value));
                }

                // A fresh collection is built, so the caller's collection is not modified and the
                // getter never returns the instance passed in.
                var licenseInfoRows = new ObservableCollection<LicenseInfoRow>();

                foreach (var licenseInfoRow in value)
                {
                    // With an empty MobileLicenseIds, Any is false for every row and the list ends
                    // up empty.
                    if (CommonDefs.MobileLicenseIds.Any(id => id.Equals(licenseInfoRow.LicenseID)))
                    {
                        licenseInfoRows.Add(licenseInfoRow);
                    }
                }
                _licenseInfoRows = licenseInfoRows;
                RaisePropertyChanged(nameof(LicenseInfoList));
            }
        }

        public ObservableCollection<Tuple<string, string, string, string>> MINOVIOMobileUsers
        {
            get
            {
                return _mobileUsers;
            }
            set
            {
                // Reference comparison, so assigning the same collection again raises no
                // notification.
                if (_mobileUsers != value)
                {
                    _mobileUsers = value;
                    RaisePropertyChanged(nameof(MINOVIOMobileUsers));
                }
            }
        }

        public string HelpText
        {
            get { return Properties.Resources.MobileLicenseTab_HelpText; }
        }

        public RelayCommand RefreshLicenseInfoCommand
        {
            get
            {
                return MainWindowViewModel.RefreshLicenseInfoCommand;
            }
        }

        public string UpdateMobileUsersToolTip
        {
            get { return Properties.Resources.UpdateMobileUsers_ToolTip; }
        }

        /// <summary>
        /// This method is used for the model to fetch mobile users asynchronously from license admin service, 
        /// from within the view for directly updating the view model
        /// </summary>
        public Func<Task<Dictionary<string, Dictionary<string, string>>>> FetchListAsync
        {
            // First read creates and caches a delegate to FetchUsersListAsync; later reads return
            // that same delegate.
            get => _fetchListAsync ?? (_fetchListAsync = FetchUsersListAsync);
            private set
            {
                if (_fetchListAsync != value)
                {
                    _fetchListAsync = value;
                    RaisePropertyChanged(nameof(FetchListAsync));
                }
            }

        }

        /// <summary>
        /// This method initializes the function delegates with their call back events for asynchronously updating the respective view.
        /// </summary>
        public Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>> FetchViewListAsync
        {
            // Built once on first read, with "User" as the only key.
            get => _fetchViewListAsync ?? (_fetchViewListAsync =
                new Dictionary<string, Func<Task<Dictionary<string, Dictionary<string, string>>>>>
                { {"User", FetchUsersListAsync} });
            private set
            {
                if (_fetchViewListAsync != value)
                {
                    _fetchViewListAsync = value;
                    RaisePropertyChanged(nameof(FetchViewListAsync));
                }
            }
        }



        /// <summary>
        /// FetchUsersListAsync method asynchronously retrieves mobile users list
        /// </summary>
        /// <returns>Dictionary collection of all the users</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> FetchUsersListAsync()
        {
            // The observable list and the returned dictionary come from two separate service
            // calls, one synchronous and one awaited.
            InitializeMobileUsersList();
            return await _licenseAdminService.FetchMINOVIOUsersListAsync();
        }


        /// <summary>
        /// Refills the existing collection in place, so views see collection-change events rather
        /// than a MINOVIOMobileUsers property change.
        /// </summary>
        private void InitializeMobileUsersList()
        {
            // Fetched before Clear, so if GetMINOVIOUsers throws, the current list stays intact.
            var mobileUsers = _licenseAdminService.GetMINOVIOUsers();
            _mobileUsers.Clear();
            foreach (var mobileUsr in mobileUsers)
            {
                _mobileUsers.Add(new Tuple<string, string, string, string>(mobileUsr.Item1, mobileUsr.Item2, mobileUsr.Item3, mobileUsr.Item4));
            }
        }
    }
}
