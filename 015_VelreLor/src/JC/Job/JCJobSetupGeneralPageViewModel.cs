using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.JCSetup.Properties;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using VelreLor.MvvmInfrastructure.Extensions;

namespace VelreLor.JC.Job
{
    /// <summary>
    /// ViewModel to support the 'General' page of the house page layout.
    /// </summary>
    [SuppressMessage("Sage.Usage","IDE1006:Naming Styles", Justification="Use the same name as the entity object.")]
    [CLSCompliant(false)]
    public class JCJobSetupGeneralPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
    {
        #region Private Variables

        private JCJobSetupViewModel _setupViewModel;

        private string _name;
        private string _helpTopic = string.Empty;
        private bool _jobRLSEnabled = true;

        private string _JTYPE_Label;
        private string _JSPHN_Label;
        private string _JFPHN_Label;
        private string _JPHN_Label;
        private string _JPRJMGR_Label;
        private string _JTITL1_Label;
        private string _JTITL2_Label;
        private string _JTITL3_Label;
        private string _JTITL4_Label;
        private string _JPMEML_Label;
        private string _JSPEML_Label;
        private string _UserDefKey1Description;
        private string _UserDefKey2Description;
        /// <summary>
        /// This cache is filled by InitializeViewModelAsync and replaced on each
        /// ValidateSecurityRoleAsync call. It stays null until one of them completes.
        /// </summary>
        private IEnumerable<SecurityRolesList> securityRoleList;

        private bool _currentUserIsApplicationAdministrator;
        private bool _currentUserCanChangeSecurityID;

        private string formattedLabel = string.Empty;
        private string unformattedLabel = string.Empty;

        /// <summary>
        /// This holds the last raw Size text and is read only while Size has a validation error.
        /// </summary>
        private string _Size;
        /// <summary>
        /// This holds the user's last typed role text and is shown only while SecurityRole has an
        /// error.
        /// </summary>
        private string _SecurityRole = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="JCJobSetupGeneralPageViewModel"/> class.
        /// </summary>
        /// <param name="setupViewModel">The setup view model.</param>
        /// <exception cref="System.ArgumentNullException">setupViewModel</exception>
        public JCJobSetupGeneralPageViewModel(JCJobSetupViewModel setupViewModel)
        {
            Contract.Requires(setupViewModel != null);
            Contract.Ensures(_setupViewModel != null);
            Contract.Ensures(JobModel != null);
            Contract.Ensures(Address1 != null);
            Contract.Ensures(Address2 != null);
            Contract.Ensures(City != null);
            Contract.Ensures(State != null);
            Contract.Ensures(ZIPCode != null);
            Contract.Ensures(Type != null);
            Contract.Ensures(_JTYPE_Label != null);
            Contract.Ensures(Size != null);
            Contract.Ensures(UnitDescription != null);
            Contract.Ensures(SecurityRole != null);
            Contract.Ensures(SecurityID != null);
            Contract.Ensures(MiscTitle1 != null);
            Contract.Ensures(MiscTitle2 != null);
            Contract.Ensures(MiscTitle3 != null);
            Contract.Ensures(MiscTitle4 != null);
            Contract.Ensures(_JTITL1_Label != null);
            Contract.Ensures(_JTITL2_Label != null);
            Contract.Ensures(_JTITL3_Label != null);
            Contract.Ensures(_JTITL4_Label != null);
            Contract.Ensures(SitePhoneNumber != null);
            Contract.Ensures(_JSPHN_Label != null);
            Contract.Ensures(FaxPhoneNumber != null);
            Contract.Ensures(_JFPHN_Label != null);
            Contract.Ensures(MiscPhoneNumber != null);
            Contract.Ensures(_JPHN_Label != null);
            Contract.Ensures(ProjectManager != null);
            Contract.Ensures(_JPRJMGR_Label != null);
            Contract.Ensures(ProjectManagerEmail != null);
            Contract.Ensures(_JPMEML_Label != null);
            Contract.Ensures(SuperintendentEmail != null);
            Contract.Ensures(_JSPEML_Label != null);
            Contract.Ensures(UserDefKey1 != null);
            Contract.Ensures(_UserDefKey1Description != null);
            Contract.Ensures(UserDefKey2 != null);
            Contract.Ensures(_UserDefKey2Description != null);
            Contract.Ensures(formattedLabel != null);
            Contract.Ensures(unformattedLabel != null);

            // The explicit throw backs up the contract precondition, so a null argument fails at
            // construction even when contract checks are not compiled in.
            if (setupViewModel == null) throw new ArgumentNullException("setupViewModel");

            _setupViewModel = setupViewModel;
            // The row-level security setting is copied once at construction. Later changes on the
            // setup view model are not reflected in JobRLSEnabled.
            _jobRLSEnabled = _setupViewModel.UsingJobRLS;

            // The handler runs whenever the setup view model swaps its Model. Every property on
            // this page reads through Model, so all bindings must be re-notified and errors raised
            // against the old record must be dropped. The lambda also keeps this page reachable
            // for as long as the setup view model lives.
            _setupViewModel.PropertyChanged += (_, prop) =>
            {
                if (prop.PropertyName == nameof(_setupViewModel.Model))
                {
                    RaisePropertyChangedForAllProperties();
                    ClearErrors();
                }
            };
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get { return _name; }
            set
            {
                // Name is held only on this page and is never written to the job model.
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Gets the job model.
        /// </summary>
        /// <value>
        /// The job model.
        /// </value>
        public JobAllFields JobModel
        {
            get
            {
                Contract.Ensures(Contract.Result<JobAllFields>() != null);
                // This always returns the setup view model's current Model. It is not a snapshot,
                // so after a Model swap it points at the new record.
                Contract.Ensures(Contract.Result<JobAllFields>() == _setupViewModel.Model);

                return _setupViewModel.Model;
            }
        }

        /// <summary>
        /// Gets the setup view model.
        /// </summary>
        /// <value>
        /// The setup view model.
        /// </value>
        public JCJobSetupViewModel SetupViewModel
        {
            get
            {
                Contract.Ensures(Contract.Result<JCJobSetupViewModel>() != null);

                return _setupViewModel;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [job RLS enabled].
        /// </summary>
        /// <value>
        /// <c>true</c> if [job RLS enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool JobRLSEnabled => _jobRLSEnabled;

        /// <summary>
        /// Determines whether [is security role editable].
        /// </summary>
        /// <returns>
        ///   <c>true</c> if [is security role editable]; otherwise, <c>false</c>.
        /// </returns>
        public bool CanChangeSecurityID => (_currentUserCanChangeSecurityID || _setupViewModel.IsNewRecord);

        /// <summary>
        /// Gets or sets the Address1 field value.
        /// </summary>
        /// <value>
        /// The Address1 field value.
        /// </value>
        public string Address1
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.Address1;
            }
            set
            {
                // The setter writes through to the shared model and raises the change only on a
                // real difference, so rebinding the same text does not raise a change. Every plain
                // field setter on this page follows the same pattern.
                if (value != _setupViewModel.Model.Address1)
                {
                    _setupViewModel.Model.Address1 = value;
                    RaisePropertyChanged(nameof(Address1));
                }
            }
        }

        /// <summary>
        /// Gets or sets the Address2 field value.
        /// </summary>
        /// <value>
        /// The Address2 field value.
        /// </value>
        public string Address2
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.Address2;
            }
            set
            {
                if (value != _setupViewModel.Model.Address2)
                {
                    _setupViewModel.Model.Address2 = value;
                    RaisePropertyChanged(nameof(Address2));
                }
            }
        }

        /// <summary>
        /// Gets or sets the City field value.
        /// </summary>
        /// <value>
        /// The City field value.
        /// </value>
        public string City
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.City;
            }
            set
            {
                if (value != _setupViewModel.Model.City)
                {
                    _setupViewModel.Model.City = value;
                    RaisePropertyChanged(nameof(City));
                }
            }
        }

        /// <summary>
        /// Gets or sets the State field value.
        /// </summary>
        /// <value>
        /// The State field value.
        /// </value>
        public string State
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.State;
            }
            set
            {
                if (value != _setupViewModel.Model.State)
                {
                    _setupViewModel.Model.State = value;
                    RaisePropertyChanged(nameof(State));
                }
            }
        }

        /// <summary>
        /// Gets or sets the ZipCode field value.
        /// </summary>
        /// <value>
        /// The ZipCode field value.
        /// </value>
        public string ZIPCode
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.ZIPCode;
            }
            set
            {
                if (value != _setupViewModel.Model.ZIPCode)
                {
                    _setupViewModel.Model.ZIPCode = value;
                    RaisePropertyChanged(nameof(ZIPCode));
                }
            }
        }

        /// <summary>
        /// Gets or sets the Type field value.
        /// </summary>
        /// <value>
        /// The Type field value.
        /// </value>
        public string Type
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.Type;
            }
            set
            {
                if (value != _setupViewModel.Model.Type)
                {
                    _setupViewModel.Model.Type = value;
                    RaisePropertyChanged(nameof(Type));
                }
            }
        }

        /// <summary>
        /// Gets the Type custom label.
        /// </summary>
        /// <value>
        /// The Type custom label.
        /// </value>
        public string TypeLabel
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JTYPE_Label;
            }
        }

        /// <summary>
        /// Gets or sets the Size field value.
        /// </summary>
        /// <value>
        /// The Size field value.
        /// </value>
        public string Size
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                // While Size has a validation error, the getter returns the user's raw text
                // instead of the model value, so the invalid input stays in the box for
                // correction.
                if (!string.IsNullOrEmpty(this[nameof(Size)]))
                {
                    return _Size;
                }
                else
                {
                    // A zero size shows as an empty box instead of "0". Other values get invariant
                    // thousands separators and no decimals, for example 1234567 shows as
                    // "1,234,567".
                    return AcctgMath.IsNotZero(_setupViewModel.Model.Size)
                        ? _setupViewModel.Model.Size.ToString("#,##0", CultureInfo.InvariantCulture)
                        : string.Empty;
                }
            }
            set
            {
                // The raw text is stored before validation so the getter can hand back exactly
                // what the user typed while an error is set. Without this, a bad entry would be
                // replaced by the last good model value.
                _Size = value;

                // The value is validated with the arguments 0, 999999999 and 0. Item1 carries an
                // error message and is empty on success; Item2 carries the parsed number.
                var parsedSize = ValidationHelpers.ValidateDouble( value, 0, 999999999, 0 );

                if ( !string.IsNullOrEmpty(parsedSize.Item1) )
                {
                    this.SetError(nameof(Size), parsedSize.Item1);
                    return;
                }

                ClearError(nameof(Size));

                // The model is written and a notification raised only when the parsed number
                // differs from the stored size. That way a re-entry of the same value, such as
                // "1,000" after "1000", causes no change.
                if ( AcctgMath.IsNotEqual( _setupViewModel.Model.Size, parsedSize.Item2 ) )
                {
                    // The validated range starts at 0 and the decimal count is 0, so the value is
                    // a non-negative whole number by this point; the cast then only changes its
                    // type.
                    _setupViewModel.Model.Size = (uint)parsedSize.Item2;
                    RaisePropertyChanged(nameof(Size));
                }
            }
        }

        /// <summary>
        /// Gets or sets the Unit Description field value.
        /// </summary>
        /// <value>
        /// The Unit Description field value.
        /// </value>
        public string UnitDescription
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.UnitDescription;
            }
            set
            {
                if (value != _setupViewModel.Model.UnitDescription)
                {
                    _setupViewModel.Model.UnitDescription = value;
                    RaisePropertyChanged(nameof(UnitDescription));
                }
            }
        }

        /// <summary>
        /// Gets the Security Guid.
        /// </summary>
        /// <value>
        /// The Security Guid.
        /// </value>
        public string SecurityID
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.SecurityID;
            }
        }

        /// <summary>
        /// Gets or sets the Security Role field value.
        /// </summary>
        /// <value>
        /// The Security Role field value.
        /// </value>
        public string SecurityRole
        {
            get
            {
                // While SecurityRole has an error, the getter echoes the text the user typed,
                // which ValidateSecurityRoleAsync stored in _SecurityRole. Otherwise the role name
                // is looked up from the model's SecurityID.
                if (!string.IsNullOrEmpty(this[nameof(SecurityRole)]))
                    return _SecurityRole;

                // Before InitializeViewModelAsync or ValidateSecurityRoleAsync has filled the
                // list, there is nothing to look the ID up in, so the role shows as null.
                if ( securityRoleList == null )
                    return null;

                // The role is matched by its Guid against the model's SecurityID. When no role
                // carries that ID, the result falls through to null.
                SecurityRolesList role = securityRoleList.FirstOrDefault(r => r.Guid == SetupViewModel.Model.SecurityID);

                if ( role != null )
                    return role.Role;

                return null;
            }

            set
            {
              //This SecurityRole is having the setter because of UI behaviour. Not initializing this causes TwoWay binding of UI control problem,
              // stopping the UI behaviour of clearing the control upon deletion of text.
            }
        }

        /// <summary>
        /// Gets or sets the SitePhoneNumber field value.
        /// </summary>
        /// <value>
        /// The SitePhoneNumber field value.
        /// </value>
        public string SitePhoneNumber
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.SitePhoneNumber;
            }
            set
            {
                if (value != _setupViewModel.Model.SitePhoneNumber)
                {
                    _setupViewModel.Model.SitePhoneNumber = value;
                    RaisePropertyChanged(nameof(SitePhoneNumber));
                }
            }
        }

        /// <summary>
        /// Gets the SitePhoneNumber custom label.
        /// </summary>
        /// <value>
        /// The SitePhoneNumber custom label.
        /// </value>
        public string SitePhoneNumberLabel
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JSPHN_Label;
            }
        }

        /// <summary>
        /// Gets or sets the FaxPhoneNumber field value.
        /// </summary>
        /// <value>
        /// The FaxPhoneNumber field value.
        /// </value>
        public string FaxPhoneNumber
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);


                return _setupViewModel.Model.FaxPhoneNumber;
            }
            set
            {
                if (value != _setupViewModel.Model.FaxPhoneNumber)
                {
                    _setupViewModel.Model.FaxPhoneNumber = value;
                    RaisePropertyChanged(nameof(FaxPhoneNumber));
                }
            }
        }

        /// <summary>
        /// Gets the FaxPhoneNumber custom label.
        /// </summary>
        /// <value>
        /// The FaxPhoneNumber custom label.
        /// </value>
        public string FaxPhoneNumberLabel
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JFPHN_Label;
            }
        }

        /// <summary>
        /// Gets or sets the MiscPhoneNumber field value.
        /// </summary>
        /// <value>
        /// The MiscPhoneNumber field value.
        /// </value>
        public string MiscPhoneNumber
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.MiscPhoneNumber;
            }
            set
            {
                if (value != _setupViewModel.Model.MiscPhoneNumber)
                {
                    _setupViewModel.Model.MiscPhoneNumber = value;
                    RaisePropertyChanged(nameof(MiscPhoneNumber));
                }
            }
        }

        /// <summary>
        /// Gets the MiscPhoneNumber custom label.
        /// </summary>
        /// <value>
        /// The MiscPhoneNumber custom label.
        /// </value>
        public string MiscPhoneNumberLabel
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JPHN_Label;
            }
        }

        /// <summary>
        /// Gets or sets the ProjectManager field value.
        /// </summary>
        /// <value>
        /// The ProjectManager field value.
        /// </value>
        public string ProjectManager
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.ProjectManager;
            }
            set
            {
                if (value != _setupViewModel.Model.ProjectManager)
                {
                    _setupViewModel.Model.ProjectManager = value;
                    RaisePropertyChanged(nameof(ProjectManager));
                }
            }
        }

        /// <summary>
        /// Gets the ProjectManager custom label.
        /// </summary>
        /// <value>
        /// The ProjectManager custom label.
        /// </value>
        public string ProjectManagerLabel
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JPRJMGR_Label;
            }
        }

        /// <summary>
        /// Gets or sets the MiscTitle1 field value.
        /// </summary>
        /// <value>
        /// The MiscTitle1 field value.
        /// </value>
        public string MiscTitle1
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.MiscTitle1;
            }
            set
            {
                if (value != _setupViewModel.Model.MiscTitle1)
                {
                    _setupViewModel.Model.MiscTitle1 = value;
                    RaisePropertyChanged(nameof(MiscTitle1));
                }
            }
        }

        /// <summary>
        /// Gets the MiscTitle1 custom label.
        /// </summary>
        /// <value>
        /// The MiscTitle1 custom label.
        /// </value>
        public string MiscTitle1Label
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JTITL1_Label;
            }
        }

        /// <summary>
        /// Gets or sets the MiscTitle2 field value.
        /// </summary>
        /// <value>
        /// The MiscTitle2 field value.
        /// </value>
        public string MiscTitle2
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.MiscTitle2;
            }
            set
            {
                if (value != _setupViewModel.Model.MiscTitle2)
                {
                    _setupViewModel.Model.MiscTitle2 = value;
                    RaisePropertyChanged(nameof(MiscTitle2));
                }
            }
        }

        /// <summary>
        /// Gets the MiscTitle2 custom label.
        /// </summary>
        /// <value>
        /// The MiscTitle2 custom label.
        /// </value>
        public string MiscTitle2Label
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JTITL2_Label;
            }
        }

        /// <summary>
        /// Gets or sets the MiscTitle3 field value.
        /// </summary>
        /// <value>
        /// The MiscTitle3 field value.
        /// </value>
        public string MiscTitle3
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);


                return _setupViewModel.Model.MiscTitle3;
            }
            set
            {
                if (value != _setupViewModel.Model.MiscTitle3)
                {
                    _setupViewModel.Model.MiscTitle3 = value;
                    RaisePropertyChanged(nameof(MiscTitle3));
                }
            }
        }

        /// <summary>
        /// Gets the MiscTitle3 custom label.
        /// </summary>
        /// <value>
        /// The MiscTitle3 custom label.
        /// </value>
        public string MiscTitle3Label
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JTITL3_Label;
            }
        }

        /// <summary>
        /// Gets or sets the MiscTitle4 field value.
        /// </summary>
        /// <value>
        /// The MiscTitle4 field value.
        /// </value>
        public string MiscTitle4
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.MiscTitle4;
            }
            set
            {
                if (value != _setupViewModel.Model.MiscTitle4)
                {
                    _setupViewModel.Model.MiscTitle4 = value;
                    RaisePropertyChanged(nameof(MiscTitle4));
                }
            }
        }

        /// <summary>
        /// Gets the MiscTitle4 custom label.
        /// </summary>
        /// <value>
        /// The MiscTitle4 custom label.
        /// </value>
        public string MiscTitle4Label
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JTITL4_Label;
            }
        }

        /// <summary>
        /// Gets or sets the ProjectManagerEmail field value.
        /// </summary>
        /// <value>
        /// The ProjectManagerEmail field value.
        /// </value>
        public string ProjectManagerEmail
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.ProjectManagerEmail;
            }
            set
            {
                if (value != _setupViewModel.Model.ProjectManagerEmail)
                {
                    _setupViewModel.Model.ProjectManagerEmail = value;
                    RaisePropertyChanged(nameof(ProjectManagerEmail));
                }
            }
        }

        /// <summary>
        /// Gets the ProjectManagerEmail custom label.
        /// </summary>
        /// <value>
        /// The ProjectManagerEmail custom label.
        /// </value>
        public string ProjectManagerEmailLabel
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);
                return _JPMEML_Label;
            }
        }

        /// <summary>
        /// Gets or sets the SuperintendentEmail field value.
        /// </summary>
        /// <value>
        /// The SuperintendentEmail field value.
        /// </value>
        public string SuperintendentEmail
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.SuperintendentEmail;
            }
            set
            {
                if (value != _setupViewModel.Model.SuperintendentEmail)
                {
                    _setupViewModel.Model.SuperintendentEmail = value;
                    RaisePropertyChanged(nameof(SuperintendentEmail));
                }
            }
        }

        /// <summary>
        /// Gets the SuperintendentEmail custom label.
        /// </summary>
        public string SuperintendentEmailLabel
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _JSPEML_Label;
            }
        }

        /// <summary>
        /// Gets or sets the UserDefKey1 field value.
        /// </summary>
        public string UserDefKey1
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.UserDefKey1;
            }
            set
            {
                if (value != _setupViewModel.Model.UserDefKey1)
                {
                    _setupViewModel.Model.UserDefKey1 = value;
                    RaisePropertyChanged(nameof(UserDefKey1));
                }
            }
        }

        /// <summary>
        /// Gets the UserDefKey1 custom description.
        /// </summary>
        public string UserDefKey1Description
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _UserDefKey1Description;
            }
        }

        /// <summary>
        /// Gets or sets the UserDefKey2 field value.
        /// </summary>
        public string UserDefKey2
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _setupViewModel.Model.UserDefKey2;
            }
            set
            {
                if (value != _setupViewModel.Model.UserDefKey2)
                {
                    _setupViewModel.Model.UserDefKey2 = value;
                    RaisePropertyChanged(nameof(UserDefKey2));
                }
            }
        }

        /// <summary>
        /// Gets the UserDefKey2 custom description.
        /// </summary>
        public string UserDefKey2Description
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return _UserDefKey2Description;
            }
        }

        /// <summary>
        /// Gets the formatted label.
        /// </summary>
        /// <value>
        /// The formatted label.
        /// </value>
        public string FormattedLabel
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return formattedLabel;
            }
        }

        /// <summary>
        /// Gets the unformatted label.
        /// </summary>
        /// <value>
        /// The unformatted label.
        /// </value>
        public string UnformattedLabel
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                return unformattedLabel;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [use alternate key1].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use alternate key1]; otherwise, <c>false</c>.
        /// </value>
        public bool UseAlternateKey1
        {
            get { return _setupViewModel.UseAlternateKey1; }
        }

        /// <summary>
        /// Gets a value indicating whether [use alternate key2].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use alternate key2]; otherwise, <c>false</c>.
        /// </value>
        public bool UseAlternateKey2
        {
            get { return _setupViewModel.UseAlternateKey2; }
        }

        /// <summary>
        /// Gets or sets the help topic.
        /// </summary>
        /// <value>
        /// The help topic.
        /// </value>
        public string HelpTopic
        {
            get { return _helpTopic; }
            set
            {
                // The notification is raised only when the topic actually changes.
                if (value != _helpTopic)
                {
                    _helpTopic = value;
                    this.RaisePropertyChanged("HelpTopic");
                }
            }
        }

        /// <summary>
        /// Gets or sets the help file.
        /// </summary>
        /// <value>
        /// The help file.
        /// </value>
        public string HelpFile
        {
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);

                // The help file always comes from the resource string. The setter below accepts a
                // value but stores nothing.
                return Resources.IDS_JC_HELP_FILE;
            }
            // ReSharper disable once ValueParameterNotUsed
            set
            {
                Contract.Ensures(Contract.Result<string>() != null);
            }
        }

        #region Entitiy Security Conditions

        /// <summary>
        /// Has fields the user is authorized to modify.
        /// </summary>
        /// <remarks>The Setup Action has to call this method to determine whether at least one field is authorized to change.</remarks>
        /// <returns>
        ///     <c>true</c> if [has modifiable fields]; otherwise, <c>false</c>.
        /// </returns>
        public bool HasModifiableFields
        {
            // Only an application administrator is reported as having modifiable fields.
            // CanChangeSecurityID has no effect on this flag.
            get { return _currentUserIsApplicationAdministrator; }
        }

        #endregion

        /// <summary>
        /// Gets a value indicating whether this instance is initialized.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is initialized; otherwise, <c>false</c>.
        /// </value>
        public bool IsInitialized { get; private set; }

        #endregion

        #region Public Methods

        #region Setting Custom Labels Async

        /// <summary>
        /// Each custom label change saves to the store first and updates the cached label only
        /// after the save completes. If SetCustomLabelAsync throws, the displayed label keeps its
        /// old text and no change notification is raised. The same order holds for every
        /// Change...LabelAsync method below.
        /// </summary>
        public async Task ChangeTypeLabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JTYPE", newValue );
            _JTYPE_Label = newValue;
            RaisePropertyChanged("TypeLabel");
        }

        public async Task ChangeSitePhoneNumberLabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JSPHN", newValue);
            _JSPHN_Label = newValue;
            RaisePropertyChanged("SitePhoneNumberLabel");
        }

        public async Task ChangeFaxPhoneNumberLabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JFPHN", newValue);
            _JFPHN_Label = newValue;
            RaisePropertyChanged("FaxPhoneNumberLabel");
        }

        public async Task ChangeMiscPhoneNumberLabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JPHN", newValue);
            _JPHN_Label = newValue;
            RaisePropertyChanged("MiscPhoneNumberLabel");
        }

        public async Task ChangeProjectManagerLabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JPRJMGR", newValue);
            _JPRJMGR_Label = newValue;
            RaisePropertyChanged("ProjectManagerLabel");
        }

        public async Task ChangeMiscTitle1LabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JTITL1", newValue);
            _JTITL1_Label = newValue;
            RaisePropertyChanged("MiscTitle1Label");
        }

        public async Task ChangeMiscTitle2LabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JTITL2", newValue);
            _JTITL2_Label = newValue;
            RaisePropertyChanged("MiscTitle2Label");
        }

        public async Task ChangeMiscTitle3LabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JTITL3", newValue);
            _JTITL3_Label = newValue;
            RaisePropertyChanged("MiscTitle3Label");
        }

        public async Task ChangeMiscTitle4LabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JTITL4", newValue);
            _JTITL4_Label = newValue;
            RaisePropertyChanged("MiscTitle4Label");
        }

        public async Task ChangeProjectManagerEmailLabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JPMEML", newValue);
            _JPMEML_Label = newValue;
            RaisePropertyChanged("ProjectManagerEmailLabel");
        }

        public async Task ChangeSuperintendentEmailLabelAsync(string newValue)
        {
            await SetupViewModel.SetCustomLabelAsync( "JSPEML", newValue);
            _JSPEML_Label = newValue;
            RaisePropertyChanged("SuperintendentEmailLabel");
        }
        #endregion

        /// <summary>
        /// Loads the security roles data into the combo box.
        /// </summary>
        /// <returns>An awaited task containing the security roles dictionary.</returns>
        public async Task<Dictionary<string, Dictionary<string, string>>> LoadSecurityRolesListItemsAsync()
        {
            // Busy is set before the load and cleared in finally, so the indicator is released on
            // success, on failure and on the early return from the catch block.
            _setupViewModel.SetBusy(true);
            try
            {
                // The outer dictionary is keyed by role name. ToDictionary throws on a repeated
                // key, so two roles with the same name send the method into the catch block, which
                // returns an empty dictionary.
                return
                    (await _setupViewModel.GetAllSecurityRolesListAsync())
                    .OrderBy(o => o.Role)
                    .Select(role => new Dictionary<string, string>
                    {
                        {nameof(role.Role), role.Role},
                        {nameof(role.Description), role.Description}
                    }
                    )
                    .ToDictionary(dict => dict[nameof(SecurityRolesList.Role)]); //"DataValueField" returns "Role" from the Dictionary, so must be added using "Role" as the dictionary key
            }
            catch (Exception ex)
            {
                // On any failure the caller gets an empty dictionary rather than an exception, so
                // the combo box simply shows no roles.
                _setupViewModel.OnHandleException(ex, Resources.IDS_SECURITYROLELIST_FAILED);
                return new Dictionary<string, Dictionary<string, string>>();
            }
            finally
            {
                _setupViewModel.SetBusy(false);
            }

        }

        /// <summary>
        /// Initializes the view model asynchronous.
        /// </summary>
        /// <returns>An awaited task.</returns>
        public async Task InitializeViewModelAsync()
        {
            // Busy stays on for the whole sequence of label, description and role loads and is
            // cleared in finally even when one of them throws.
            SetupViewModel.SetBusy(true);

            try
            {
                // The permission flags are read once here. HasModifiableFields and
                // CanChangeSecurityID do not see later changes to the setup view model until this
                // method runs again.
                _currentUserIsApplicationAdministrator = _setupViewModel.CurrentUserIsApplicationAdministrator;
                _currentUserCanChangeSecurityID = _setupViewModel.UserCanChangeSecurityID;

                // The labels load one after another. If one fails, the earlier fields keep their
                // loaded text and the later ones keep their previous values, which are null on
                // first use.
                _JTYPE_Label = await _setupViewModel.GetCustomLabelAsync("JTYPE");
                _JSPHN_Label = await _setupViewModel.GetCustomLabelAsync("JSPHN");
                _JFPHN_Label = await _setupViewModel.GetCustomLabelAsync("JFPHN");
                _JPHN_Label = await _setupViewModel.GetCustomLabelAsync("JPHN");
                _JPRJMGR_Label = await _setupViewModel.GetCustomLabelAsync("JPRJMGR");
                _JTITL1_Label = await _setupViewModel.GetCustomLabelAsync("JTITL1");
                _JTITL2_Label = await _setupViewModel.GetCustomLabelAsync("JTITL2");
                _JTITL3_Label = await _setupViewModel.GetCustomLabelAsync("JTITL3");
                _JTITL4_Label = await _setupViewModel.GetCustomLabelAsync("JTITL4");
                _JPMEML_Label = await _setupViewModel.GetCustomLabelAsync("JPMEML");
                _JSPEML_Label = await _setupViewModel.GetCustomLabelAsync("JSPEML");
                // The user-defined key descriptions are fetched with their own description keys
                // through GetCustomDescriptionAsync, separately from the field labels above.
                _UserDefKey1Description = await _setupViewModel.GetCustomDescriptionAsync("[78F]");
                _UserDefKey2Description = await _setupViewModel.GetCustomDescriptionAsync("[79F]");
                securityRoleList = await _setupViewModel.GetAllSecurityRolesListAsync();

                // IsInitialized becomes true only after every load has finished. Any exception
                // skips this line and leaves it false.
                IsInitialized = true;

                // All bindings are refreshed at once after loading, since the label fields were
                // written directly without individual notifications.
                RaisePropertyChangedForAllProperties();
            }
            catch (Exception ex)
            {
                // A load failure is reported through the setup view model's handler, and the page
                // stays usable with whatever labels were loaded before the failure.
                SetupViewModel.OnHandleException(ex, VelreLor.SetupInfrastructure.Properties.Resources.IDS_LOAD_DATA_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }


        }

        #region Setup Audit Formatting

        /// <summary>
        /// Formats the in show/hide compact view mode.
        /// </summary>
        /// <param name="propertyname">The propertyname.</param>
        /// <param name="value">The value to be formatted.</param>
        /// <returns>a tuple consisting of item1 - the format property display name and item2 - the formatted value</returns>
        public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
        {
            // An empty or null property name returns null. So does any name not listed in the
            // switch, through the return at the end.
            if (string.IsNullOrEmpty(propertyname))
                return null;

            // Both conversions are computed up front. A value that is not a string gives a null
            // stringvalue, and a value that is not a boxed uint gives 0.
            string stringvalue = value as string;
            uint simplevaluetype = (value as uint?).GetValueOrDefault();

            switch (propertyname)
            {
                case (nameof(Address1)):
                    return new Tuple<string, string>("Address 1", stringvalue);

                case (nameof(Address2)):
                    return new Tuple<string, string>("Address 2", stringvalue);

                case (nameof(City)):
                    return new Tuple<string, string>("City", stringvalue);

                case (nameof(State)):
                    return new Tuple<string, string>("State", stringvalue);

                case (nameof(ZIPCode)):
                    return new Tuple<string, string>("Zip", stringvalue);

                // Fields with custom labels use the label currently cached on this page, so the
                // audit caption follows any rename made on this page.
                case (nameof(Type)):
                    return new Tuple<string, string>(TypeLabel, stringvalue);

                case (nameof(Size)):
                    // Size is formatted with the "n" format, which gives invariant grouping and
                    // two decimals, for example 1500 becomes "1,500.00". A value that is not a
                    // uint is logged as "0.00".
                    return new Tuple<string, string>("Job Size", simplevaluetype.ToString("n", CultureInfo.InvariantCulture));

                case (nameof(UnitDescription)):
                    return new Tuple<string, string>("Unit desc", stringvalue);

                case (nameof(SecurityID)):
                    // The audit shows the role name rather than the raw Guid. An ID with no
                    // matching role in the cached list yields a null value, and SingleOrDefault
                    // throws if two roles share the same Guid.
                    return new Tuple<string, string>("Security ID", securityRoleList.Where(role => role.Guid == stringvalue).Select(role => role.Role).SingleOrDefault());

                case (nameof(SitePhoneNumber)):
                    return new Tuple<string, string>(SitePhoneNumberLabel, stringvalue);

                case (nameof(FaxPhoneNumber)):
                    return new Tuple<string, string>(FaxPhoneNumberLabel, stringvalue);

                case (nameof(MiscPhoneNumber)):
                    return new Tuple<string, string>(MiscPhoneNumberLabel, stringvalue);

                case (nameof(ProjectManager)):
                    return new Tuple<string, string>(ProjectManagerLabel, stringvalue);

                case (nameof(MiscTitle1)):
                    return new Tuple<string, string>(MiscTitle1Label, stringvalue);

                case (nameof(MiscTitle2)):
                    return new Tuple<string, string>(MiscTitle2Label, stringvalue);

                case (nameof(MiscTitle3)):
                    return new Tuple<string, string>(MiscTitle3Label, stringvalue);

                case (nameof(MiscTitle4)):
                    return new Tuple<string, string>(MiscTitle4Label, stringvalue);

                case (nameof(ProjectManagerEmail)):
                    return new Tuple<string, string>(ProjectManagerEmailLabel, stringvalue);

                case (nameof(SuperintendentEmail)):
                    return new Tuple<string, string>(SuperintendentEmailLabel, stringvalue);

                // The user-defined keys are captioned with their custom descriptions rather than a
                // fixed name.
                case (nameof(UserDefKey1)):
                    return new Tuple<string, string>(UserDefKey1Description, stringvalue);

                case (nameof(UserDefKey2)):
                    return new Tuple<string, string>(UserDefKey2Description, stringvalue);
            }

            return null;
        }
        #endregion





        /// <summary>
        /// Validates the entered security role and sets the associated security id
        /// </summary>
        /// <param name="newValue">The new value to be validated.</param>
        /// <returns></returns>
        public async Task<bool> ValidateSecurityRoleAsync(string newValue)
        {
            // The typed text is kept even when it turns out to be empty or invalid, so the
            // SecurityRole getter can redisplay it alongside the error.
            _SecurityRole = newValue;

            // Empty input returns false without setting an error and without touching SecurityID,
            // so clearing the box leaves the linked ID as it was.
            if (string.IsNullOrEmpty(newValue))
                return false;

            _setupViewModel.SetBusy(true);

            try
            {
                // The role list is re-read on every validation rather than reusing the cached
                // list, so roles added since the page loaded are found. The refreshed list also
                // replaces the one the SecurityRole getter and the audit formatter read.
                securityRoleList = await _setupViewModel.GetAllSecurityRolesListAsync();

                // Role names match case-insensitively. If two roles differ only by case,
                // SingleOrDefault throws; the exception is reported through the catch block and
                // the method returns false.
                SecurityRolesList role = securityRoleList.SingleOrDefault(item => string.Compare(item.Role, newValue, StringComparison.OrdinalIgnoreCase) == 0);

                if (role != null)
                {
                    // Any match clears an earlier SecurityRole error, also when it re-enters the
                    // current role.
                    ClearError(nameof(SecurityRole)); // Clear SecurityRole error if this is the case since SecurityRole and SecurityID are the same thing from the user's POV and one would require the other to be in sync

                    // SecurityID is written and notifications raised only when the matched role's
                    // Guid differs from the current one.
                    if (_setupViewModel.Model.SecurityID != role.Guid)
                    {
                        _setupViewModel.Model.SecurityID = role.Guid;
                        RaisePropertyChanged(nameof(SecurityRole));
                        RaisePropertyChanged(nameof(SecurityID));
                    }

                    return true;
                }

                // A non-empty name with no matching role sets an error on SecurityRole and leaves
                // SecurityID unchanged, so the model keeps its last valid link.
                var invalidrole = string.Format(CultureInfo.InvariantCulture, Resources.IDS_VALIDATION_SECURITYID_INVALID, newValue);
                SetError(nameof(SecurityRole), invalidrole);
                return false; //The entry did not match an existing role in the database
            }
            catch (Exception e)
            {
                // A failure while loading or matching roles is reported through the setup view
                // model's handler instead of as a field error. It uses the same invalid-role
                // message built from the typed text.
                var invalidrole = string.Format(CultureInfo.InvariantCulture, Resources.IDS_VALIDATION_SECURITYID_INVALID, newValue);
                _setupViewModel.OnHandleException(e, invalidrole);
                return false;
            }
            finally
            {
                // Busy is released in finally, so the early return for empty input, which happens
                // before busy is set, never reaches it. Every path that did set busy clears it
                // here.
                _setupViewModel.SetBusy(false);
            }

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This re-notifies every bound property, so controls reread values after a record swap or
        /// after initialization. It also covers the labels and descriptions, which are only
        /// refreshed here and in their Change methods.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged("Address1");
            RaisePropertyChanged("Address2");
            RaisePropertyChanged("City");
            RaisePropertyChanged("State");
            RaisePropertyChanged("ZIPCode");
            RaisePropertyChanged("Type");
            RaisePropertyChanged("Size");
            RaisePropertyChanged("UnitDescription");
            RaisePropertyChanged("SitePhoneNumber");
            RaisePropertyChanged("FaxPhoneNumber");
            RaisePropertyChanged("MiscPhoneNumber");
            RaisePropertyChanged("ProjectManager");
            RaisePropertyChanged("MiscTitle1");
            RaisePropertyChanged("MiscTitle2");
            RaisePropertyChanged("MiscTitle3");
            RaisePropertyChanged("MiscTitle4");
            RaisePropertyChanged("ProjectManagerEmail");
            RaisePropertyChanged("SuperintendentEmail");
            RaisePropertyChanged("UserDefKey1");
            RaisePropertyChanged("UserDefKey2");

            RaisePropertyChanged("TypeLabel");
            RaisePropertyChanged("SitePhoneNumberLabel");
            RaisePropertyChanged("FaxPhoneNumberLabel");
            RaisePropertyChanged("MiscPhoneNumberLabel");
            RaisePropertyChanged("ProjectManagerLabel");
            RaisePropertyChanged("MiscTitle1Label");
            RaisePropertyChanged("MiscTitle2Label");
            RaisePropertyChanged("MiscTitle3Label");
            RaisePropertyChanged("MiscTitle4Label");
            RaisePropertyChanged("ProjectManagerEmailLabel");
            RaisePropertyChanged("SuperintendentEmailLabel");

            RaisePropertyChanged("TypeDescription");
            RaisePropertyChanged("SitePhoneNumberDescription");
            RaisePropertyChanged("FaxPhoneNumberDescription");
            RaisePropertyChanged("MiscPhoneNumberDescription");
            RaisePropertyChanged("ProjectManagerDescription");
            RaisePropertyChanged("MiscTitle1Description");
            RaisePropertyChanged("MiscTitle2Description");
            RaisePropertyChanged("MiscTitle3Description");
            RaisePropertyChanged("MiscTitle4Description");
            RaisePropertyChanged("ProjectManagerEmailDescription");
            RaisePropertyChanged("SuperintendentEmailDescription");
            RaisePropertyChanged("UserDefKey1Description");
            RaisePropertyChanged("UserDefKey2Description");

            // SecurityRole is derived from SecurityID and the role list, and CanChangeSecurityID
            // depends on IsNewRecord, so all three need refreshing whenever the record changes.
            RaisePropertyChanged("SecurityID");
            RaisePropertyChanged("SecurityRole");
            RaisePropertyChanged("CanChangeSecurityID");
        }

        #endregion
    }
}
