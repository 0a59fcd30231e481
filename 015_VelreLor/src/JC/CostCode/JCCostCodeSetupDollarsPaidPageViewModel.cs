/*
 * Shows six job-to-date dollars-paid amounts of the cost code held by the parent setup view model
 * as formatted text, validates each edit, and writes valid values straight into that shared model.
 * Each amount keeps the last text typed into it, so an invalid entry stays on screen while its
 * error is set; once it is valid, the getter formats the model value instead. Whether the fields
 * can be edited is fixed at construction from the parent's administrator and audit state.
 * InitializeViewModelAsync loads two custom descriptions, which label the labor and equipment
 * amounts and also feed the audit labels built by FormatValueForAudit. When the parent raises a
 * change named "Model", the page refreshes every amount and drops pending errors.
 */
#region using

using System;
using System.Globalization;
using System.Threading.Tasks;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.JCSetup.Properties;
using VelreLor.MvvmInfrastructure.Extensions;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.ViewModel;

#endregion

namespace VelreLor.JC.CostCode
{
    /// <summary>
    /// The string indexer that the amount getters use to read a property's current error message is
    /// not declared here, so it comes from ValidatableViewModelBase.
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupDollarsPaidPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
    {
        #region Private fields

        /// <summary>
        /// The parent's Model is the cost code that every amount getter reads and every setter
        /// writes, so this page keeps no copy of the amounts of its own.
        /// </summary>
        private JCCostCodeSetupViewModel _setupViewModel;
        private string _name;
        private string _helpTopic = string.Empty;
        /// <summary>
        /// Copied once from the parent in the constructor and read only by SetAuditFieldAttributes;
        /// later changes to the parent's flag do not reach this page.
        /// </summary>
        private bool _auditActivityActive;

        /// <summary>
        /// Holds the last text typed into the labor amount; the getter returns it only while that
        /// field has an error. The other five text fields follow the same pattern.
        /// </summary>
        private string _JTDLaborDollarsPaid = string.Empty;
        private bool _isJTDLaborDollarsPaidModifiable;

        private string _JTDMatDollarsPaid = string.Empty;
        private bool _isJTDMatDollarsPaidModifiable;

        private string _JTDSubDollarsPaid = string.Empty;
        private bool _isJTDSubDollarsPaidModifiable;

        private string _JTDEquipmentDollarsPd = string.Empty;
        private bool _isJTDEquipmentDollarsPdModifiable;

        private string _JTDOverheadDollarsPaid = string.Empty;
        private bool _isJTDOverheadDollarsPaidModifiable;

        private string _JTDOtherDollarsPaid = string.Empty;
        private bool _isJTDOtherDollarsPaidModifiable;

        /// <summary>
        /// Stays null until InitializeViewModelAsync succeeds; it is used both as a display label
        /// and inside the audit label built by FormatValueForAudit.
        /// </summary>
        private string _laborDescription;

        private string _equipmentDescription;

        #endregion

        #region ctor

        /// <summary>
        ///   Initializes a new instance of the <see cref="JCCostCodeSetupDollarsPaidPageViewModel"/> class.
        /// </summary>
        /// <param name="setupViewModel">The setup view model.</param>
        public JCCostCodeSetupDollarsPaidPageViewModel(JCCostCodeSetupViewModel setupViewModel)
        {
            if (setupViewModel == null)
            {
                throw new ArgumentNullException(nameof(setupViewModel));
            }
            _setupViewModel = setupViewModel;
            
            _auditActivityActive = _setupViewModel.AuditActivityActive;
            // Reacts only when the parent raises a change for "Model", which happens when the cost
            // code is replaced; every other property name is ignored.
            _setupViewModel.PropertyChanged += (_, prop) =>
                                               {
                                                   if (prop.PropertyName == "Model")
                                                   {
                                                       //After the controller updates the model, refresh the properties
                                                       RaisePropertyChangedForAllProperties();
                                                       // Once the errors are cleared, each getter falls
                                                       // back to formatting the newly loaded model instead
                                                       // of echoing text typed against the previous cost
                                                       // code.
                                                       ClearErrors();
                                                   }
                                               };

            // Must run after _auditActivityActive has been copied, because it reads that field to
            // decide whether the amounts can be edited.
            SetAuditFieldAttributes();
        }

        #endregion

        #region Implementation of ISetupPageViewModel

        #region Properties  

        /// <summary>
        /// Gets or sets the Page Name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    this.RaisePropertyChanged(PagePropertyNames.Name);
                }
            }
        }

        /// <summary>
        /// Gets the selected cost code.
        /// </summary>
        public JCJobCostCode CostCodeModel => _setupViewModel.Model;

        /// <summary>
        /// Gets the JCCostCode setup view model for this page.
        /// </summary>
        public JCCostCodeSetupViewModel SetupViewModel => _setupViewModel;

        /// <summary>
        /// Gets or sets if the view model is initialized.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        ///   Gets or sets the JTDLaborDollarsPaid property.
        /// </summary>
        public string JTDLaborDollarsPaid
        {
            get
            {
                // A non-empty error message means the last entry failed validation, so the raw
                // text the user typed is returned to keep it visible next to the error.
                if (!string.IsNullOrEmpty(this[DollarsPaidPagePropertyNames.JTDLaborDollarsPaid]))
                {
                    return _JTDLaborDollarsPaid;
                }

                // Zero is shown as an empty box rather than "0.00". Any other value is formatted
                // with the invariant culture and thousands separators, so 1234.5 becomes
                // "1,234.50" whatever the user's locale.
                return _setupViewModel.Model.JTDLaborDollarsPaid.IsNotZero() ? _setupViewModel.Model.JTDLaborDollarsPaid.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                // Stored before validation so that, if validation fails below, the getter can show
                // exactly what was typed.
                _JTDLaborDollarsPaid = value;

                // Item1 holds the error message, which is empty when the text is valid, and Item2
                // holds the parsed number. Accepted values lie from -999,999,999.99 to
                // 999,999,999.99 with at most two decimals.
                var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(DollarsPaidPagePropertyNames.JTDLaborDollarsPaid, result.Item1);
                    // Returning here leaves the model untouched, so an invalid entry never reaches
                    // the cost code.
                    return;
                }
                ClearError(DollarsPaidPagePropertyNames.JTDLaborDollarsPaid);

                // The model is written and the change raised only when the parsed value differs,
                // so re-entering text that parses to the stored amount raises no notification.
                if (_setupViewModel.Model.JTDLaborDollarsPaid.IsNotEqual(result.Item2))
                {
                    _setupViewModel.Model.JTDLaborDollarsPaid = result.Item2;
                    this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDLaborDollarsPaid);
                }
            }
        }

        /// <summary>
        ///   Gets or sets the JTDMatDollarsPaid property.
        /// </summary>
        public string JTDMatDollarsPaid
        {
            get
            {
                if (!string.IsNullOrEmpty(this[DollarsPaidPagePropertyNames.JTDMatDollarsPaid]))
                {
                    return _JTDMatDollarsPaid;
                }

                return _setupViewModel.Model.JTDMatDollarsPaid.IsNotZero() ? _setupViewModel.Model.JTDMatDollarsPaid.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _JTDMatDollarsPaid = value;

                // Follows the same validate-then-write sequence, with the same limits, as the
                // labor amount.
                var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(DollarsPaidPagePropertyNames.JTDMatDollarsPaid, result.Item1);
                    return;
                }
                ClearError(DollarsPaidPagePropertyNames.JTDMatDollarsPaid);

                if (_setupViewModel.Model.JTDMatDollarsPaid.IsNotEqual(result.Item2))
                {
                    _setupViewModel.Model.JTDMatDollarsPaid = result.Item2;
                    this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDMatDollarsPaid);
                }
            }
        }

        /// <summary>
        ///   Gets or sets the JTDSubDollarsPaid property.
        /// </summary>
        public string JTDSubDollarsPaid
        {
            get
            {
                if (!string.IsNullOrEmpty(this[DollarsPaidPagePropertyNames.JTDSubDollarsPaid]))
                {
                    return _JTDSubDollarsPaid;
                }

                return _setupViewModel.Model.JTDSubDollarsPaid.IsNotZero() ? _setupViewModel.Model.JTDSubDollarsPaid.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _JTDSubDollarsPaid = value;

                var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(DollarsPaidPagePropertyNames.JTDSubDollarsPaid, result.Item1);
                    return;
                }
                ClearError(DollarsPaidPagePropertyNames.JTDSubDollarsPaid);

                if (_setupViewModel.Model.JTDSubDollarsPaid.IsNotEqual(result.Item2))
                {
                    _setupViewModel.Model.JTDSubDollarsPaid = result.Item2;
                    this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDSubDollarsPaid);
                }
            }
        }

        /// <summary>
        ///   Gets or sets the JTDEquipmentDollarsPaid property.
        /// </summary>
        public string JTDEquipmentDollarsPd
        {
            get
            {
                if (!string.IsNullOrEmpty(this[DollarsPaidPagePropertyNames.JTDEquipmentDollarsPd]))
                {
                    return _JTDEquipmentDollarsPd;
                }

                // The equipment amount keeps the "Pd" spelling used by the model member and by its
                // property-name constant.
                return _setupViewModel.Model.JTDEquipmentDollarsPd.IsNotZero() ? _setupViewModel.Model.JTDEquipmentDollarsPd.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _JTDEquipmentDollarsPd = value;

                var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(DollarsPaidPagePropertyNames.JTDEquipmentDollarsPd, result.Item1);
                    return;
                }
                ClearError(DollarsPaidPagePropertyNames.JTDEquipmentDollarsPd);

                if (_setupViewModel.Model.JTDEquipmentDollarsPd.IsNotEqual(result.Item2))
                {
                    _setupViewModel.Model.JTDEquipmentDollarsPd = result.Item2;
                    this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDEquipmentDollarsPd);
                }
            }
        }

        /// <summary>
        ///   Gets or sets the JTDOverheadDollarsPaid property.
        /// </summary>
        public string JTDOverheadDollarsPaid
        {
            get
            {
                if (!string.IsNullOrEmpty(this[DollarsPaidPagePropertyNames.JTDOverheadDollarsPaid]))
                {
                    return _JTDOverheadDollarsPaid;
                }

                return _setupViewModel.Model.JTDOverheadDollarsPaid.IsNotZero() ? _setupViewModel.Model.JTDOverheadDollarsPaid.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _JTDOverheadDollarsPaid = value;

                var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(DollarsPaidPagePropertyNames.JTDOverheadDollarsPaid, result.Item1);
                    return;
                }
                ClearError(DollarsPaidPagePropertyNames.JTDOverheadDollarsPaid);

                if (_setupViewModel.Model.JTDOverheadDollarsPaid.IsNotEqual(result.Item2))
                {
                    _setupViewModel.Model.JTDOverheadDollarsPaid = result.Item2;
                    this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDOverheadDollarsPaid);
                }
            }
        }

        /// <summary>
        ///   Gets or sets the JTDOtherDollarsPaid property.
        /// </summary>
        public string JTDOtherDollarsPaid
        {
            get
            {
                if (!string.IsNullOrEmpty(this[DollarsPaidPagePropertyNames.JTDOtherDollarsPaid]))
                {
                    return _JTDOtherDollarsPaid;
                }

                return _setupViewModel.Model.JTDOtherDollarsPaid.IsNotZero() ? _setupViewModel.Model.JTDOtherDollarsPaid.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _JTDOtherDollarsPaid = value;

                var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(DollarsPaidPagePropertyNames.JTDOtherDollarsPaid, result.Item1);
                    return;
                }
                ClearError(DollarsPaidPagePropertyNames.JTDOtherDollarsPaid);

                if (_setupViewModel.Model.JTDOtherDollarsPaid.IsNotEqual(result.Item2))
                {
                    _setupViewModel.Model.JTDOtherDollarsPaid = result.Item2;
                    this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDOtherDollarsPaid);
                }
            }
        }

        /// <summary>
        /// Gets the LaborDescription property.
        /// </summary>
        public string LaborDescription
        {
            get { return _laborDescription; }
        }

        /// <summary>
        /// Gets the EquipmentDescription property.
        /// </summary>
        public string EquipmentDescription
        {
            get { return _equipmentDescription; }
        }

        /// <summary>
        /// Gets whether the page has fields that can be modified from this view.
        /// </summary>
        public bool HasModifiableFields
        {
            // Always false, even when the individual IsJTD...Modifiable flags have been turned on
            // for an administrator with auditing active.
            get { return false; }
        }

        /// <summary>
        /// Gets or sets whether field is modifiable.
        /// </summary>
        public bool IsJTDLaborDollarsPaidModifiable
        {
            // SetAuditFieldAttributes sets the starting value through the backing field without
            // notification; after that, this setter raises a change only when the value actually
            // differs.
            get { return _isJTDLaborDollarsPaidModifiable; }
            set
            {
                if (value != _isJTDLaborDollarsPaidModifiable)
                {
                    _isJTDLaborDollarsPaidModifiable = value;
                    RaisePropertyChanged(DollarsPaidPagePropertyNames.IsJTDLaborDollarsPaidModifiable);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether field is modifiable.
        /// </summary>
        public bool IsJTDMatDollarsPaidModifiable
        {
            get { return _isJTDMatDollarsPaidModifiable; }
            set
            {
                if (value != _isJTDMatDollarsPaidModifiable)
                {
                    _isJTDMatDollarsPaidModifiable = value;
                    RaisePropertyChanged(DollarsPaidPagePropertyNames.IsJTDMatDollarsPaidModifiable);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether field is modifiable.
        /// </summary>
        public bool IsJTDSubDollarsPaidModifiable
        {
            get { return _isJTDSubDollarsPaidModifiable; }
            set
            {
                if (value != _isJTDSubDollarsPaidModifiable)
                {
                    _isJTDSubDollarsPaidModifiable = value;
                    RaisePropertyChanged(DollarsPaidPagePropertyNames.IsJTDSubDollarsPaidModifiable);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether field is modifiable.
        /// </summary>
        public bool IsJTDEquipmentDollarsPdModifiable
        {
            get { return _isJTDEquipmentDollarsPdModifiable; }
            set
            {
                if (value != _isJTDEquipmentDollarsPdModifiable)
                {
                    _isJTDEquipmentDollarsPdModifiable = value;
                    RaisePropertyChanged(DollarsPaidPagePropertyNames.IsJTDEquipmentDollarsPdModifiable);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether field is modifiable.
        /// </summary>
        public bool IsJTDOverheadDollarsPaidModifiable
        {
            get { return _isJTDOverheadDollarsPaidModifiable; }
            set
            {
                if (value != _isJTDOverheadDollarsPaidModifiable)
                {
                    _isJTDOverheadDollarsPaidModifiable = value;
                    RaisePropertyChanged(DollarsPaidPagePropertyNames.IsJTDOverheadDollarsPaidModifiable);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether field is modifiable.
        /// </summary>
        public bool IsJTDOtherDollarsPaidModifiable
        {
            get { return _isJTDOtherDollarsPaidModifiable; }
            set
            {
                if (value != _isJTDOtherDollarsPaidModifiable)
                {
                    _isJTDOtherDollarsPaidModifiable = value;
                    RaisePropertyChanged(DollarsPaidPagePropertyNames.IsJTDOtherDollarsPaidModifiable);
                }
            }
        }

        /// <summary>
        /// Gets and sets the HelpFile.
        /// </summary>
        public string HelpFile { get { return Resources.IDS_JC_HELP_FILE; } set { } }

        /// <summary>
        /// Gets and sets the HelpTopic.
        /// </summary>
        public string HelpTopic
        {
            get { return _helpTopic; }
            set
            {
                // Unlike Name, this setter stores the new topic without raising PropertyChanged.
                if (value != _helpTopic)
                {
                    _helpTopic = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Initializes the page.
        /// </summary>
        public async Task InitializeViewModelAsync()
        {
            // Turns the busy indicator on for both lookups; the finally block turns it off again
            // whether they succeed or throw.
            SetupViewModel.SetBusy(true);
            try
            {
                //Get custom description.
                _laborDescription = await _setupViewModel.GetCustomDescriptionAsync("[535F]");
                // Runs only after the labor lookup has finished, because the two awaits are
                // sequential; both keys are passed to the parent unchanged.
                _equipmentDescription = await _setupViewModel.GetCustomDescriptionAsync("[69F]");

                // Set only after both descriptions have loaded. If either lookup throws, the page
                // stays uninitialized and both descriptions keep their earlier values.
                this.IsInitialized = true;
                // Raises a change for the descriptions as well, so bound labels show the text that
                // was just loaded.
                RaisePropertyChangedForAllProperties();
            }
            catch (Exception ex)
            {
                // Passes the exception to the parent together with the load-failed message, so it
                // does not propagate to the caller.
                SetupViewModel.OnHandleException(ex, VelreLor.SetupInfrastructure.Properties.Resources.IDS_LOAD_DATA_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }

        }

        /// <summary>
        /// Ware the value into two string that could be added to AuditActivity, from the known value of propertyname and value
        /// </summary>
        /// <param name="propertyname">The propertyname that decides what the wared values should be.</param>
        /// <param name="value">The value that should be wared into strings.</param>
        /// <returns>Label string is Item1 and value string is Item2</returns>
        public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
        {
            if (string.IsNullOrEmpty(propertyname))
            {
                // A null or empty property name produces no label/value pair.
                return null;
            }

            // Any value that is not a boxed double, including null, is treated as zero.
            var double1value = value as double? ?? 0;
            // Zero becomes an empty string, matching how the amount getters show zero; for
            // example, 1234567.8 becomes "1,234,567.80".
            string value1 = double1value.IsZero() ? string.Empty : double1value.ToString("#,###,###,##0.00", CultureInfo.InvariantCulture);

            switch (propertyname)
            {
                case DollarsPaidPagePropertyNames.JTDLaborDollarsPaid:
                    // The labor and equipment labels use the descriptions loaded by
                    // InitializeViewModelAsync. Before that they are null, and the label is just
                    // "Dollars paid " with nothing after it.
                    return new Tuple<string, string>(string.Format(CultureInfo.InvariantCulture, "Dollars paid {0}", LaborDescription), value1);
                case DollarsPaidPagePropertyNames.JTDMatDollarsPaid:
                    return new Tuple<string, string>("Dollars paid Material", value1);
                case DollarsPaidPagePropertyNames.JTDSubDollarsPaid:
                    return new Tuple<string, string>("Dollars paid Subcontract", value1);
                case DollarsPaidPagePropertyNames.JTDEquipmentDollarsPd:
                    return new Tuple<string, string>(string.Format(CultureInfo.InvariantCulture, "Dollars paid {0}", EquipmentDescription), value1);
                case DollarsPaidPagePropertyNames.JTDOverheadDollarsPaid:
                    return new Tuple<string, string>("Dollars paid Overhead", value1);
                case DollarsPaidPagePropertyNames.JTDOtherDollarsPaid:
                    return new Tuple<string, string>("Dollars paid Other", value1);
            }
            // Any other name, such as one of the modifiable flags or a description, returns null.
            return null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Sets audit field attributes.
        /// </summary>
        private void SetAuditFieldAttributes()
        {
            //Set all audit field to modifiable only if an application administrator is logged in and auditing is turned on.
            if (!_setupViewModel.CurrentUserIsApplicationAdministrator)
            {
                // Users who are not application administrators get no editable amounts, because
                // every flag keeps its default of false.
                return;
            }

            // Written to the backing fields directly, so no PropertyChanged is raised; this runs
            // from the constructor, before any outside code holds a reference to the page.
            _isJTDLaborDollarsPaidModifiable = _auditActivityActive;
            _isJTDMatDollarsPaidModifiable = _auditActivityActive;
            _isJTDSubDollarsPaidModifiable = _auditActivityActive;
            _isJTDEquipmentDollarsPdModifiable = _auditActivityActive;
            _isJTDOverheadDollarsPaidModifiable = _auditActivityActive;
            _isJTDOtherDollarsPaidModifiable = _auditActivityActive;
        }

        /// <summary>
        /// Raise Property Changed on all known properties
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            // Called after the model is replaced and after initialization. Each amount getter then
            // re-reads the model, or the typed text while an error remains; the modifiable flags
            // are not raised here.
            this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDLaborDollarsPaid);
            this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDMatDollarsPaid);
            this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDSubDollarsPaid);
            this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDEquipmentDollarsPd);
            this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDOverheadDollarsPaid);
            this.RaisePropertyChanged(DollarsPaidPagePropertyNames.JTDOtherDollarsPaid);

            this.RaisePropertyChanged(DollarsPaidPagePropertyNames.LaborDescription);
            this.RaisePropertyChanged(DollarsPaidPagePropertyNames.EquipmentDescription);
        }

        #endregion
    }
}
