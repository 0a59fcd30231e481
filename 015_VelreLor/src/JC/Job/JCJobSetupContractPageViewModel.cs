/*
 * Exposes the customer and contract fields of a job record as bindable properties for one page of
 * a job setup dialog. Almost every property reads and writes straight through to the Model of the
 * owning JCJobSetupViewModel and raises a change notification only when the value differs. When
 * the owner announces a new "Model", the page re-announces every bound property and clears its
 * errors, so the view shows the newly loaded record. Retainage percent is the one field edited as
 * text: it is checked, held as raw text while invalid, and written to the model only once it
 * passes the range check. FormatValueForAudit turns a property name and raw value into a display
 * label and display string.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using VelreLor.Accounting;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingUI;
using VelreLor.MvvmInfrastructure;
using VelreLor.MvvmInfrastructure.Commands;
using VelreLor.MvvmInfrastructure.Extensions;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using VelreLor.JCSetup.Properties;


namespace VelreLor.JC.Job
{
    /// <summary>
    /// Page view model for the contract section of job setup; it holds no copy of the job data, so
    /// the owner's Model is the single source of truth for every field except the in-progress
    /// retainage text.
    /// </summary>
    [System.CLSCompliant(false)]
    public class JCJobSetupContractPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
    {
        /// <summary>
        /// Owner whose Model supplies and receives every field value; set once in the constructor
        /// and read on every property access.
        /// </summary>
        private JCJobSetupViewModel _setupViewModel;
        private string _name;
        /// <summary>
        /// Starts empty rather than null, so callers comparing or displaying it never see null
        /// until something assigns null.
        /// </summary>
        private string _helpTopic = string.Empty;
        /// <summary>
        /// Raw retainage text as last typed; the getter returns it only while the field carries a
        /// validation error.
        /// </summary>
        private string _RetainagePercentJRETPCT = string.Empty;

        //constructor

        public JCJobSetupContractPageViewModel(JCJobSetupViewModel setupViewModel)
        {
            // Every property dereferences the owner, so a null owner is rejected here instead of
            // failing later on first binding.
            if (setupViewModel == null)
            {
                throw new ArgumentNullException(nameof(setupViewModel));
            }
            _setupViewModel = setupViewModel;
            // The handler reacts only to the literal name "Model"; other owner property changes
            // pass through without effect.
            _setupViewModel.PropertyChanged += (_, prop) =>
            {
                if (prop.PropertyName == "Model")
                {
                    // Notifications go out before ClearErrors, yet the retainage getter still ends
                    // up on the model value once its error is gone, because it checks the error
                    // each time it is read.
                    RaisePropertyChangedForAllProperties();
                    ClearErrors();
                }
            };
        }
        /// <summary>
        /// Page name kept locally on this object, not in the job model.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    this.RaisePropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// Reads the owner's current Model on every access, so it follows a replaced model without
        /// re-subscription.
        /// </summary>
        public JobAllFields JobModel => _setupViewModel.Model;

        public JCJobSetupViewModel SetupViewModel
        {
            get { return _setupViewModel; }
        }

        /// <summary>
        /// Uses string inequality, which is ordinal; null and empty count as different, so
        /// replacing null with "" writes the model and raises a notification.
        /// </summary>
        public string Customer
        {

            get { return _setupViewModel.Model.Customer; }
            set
            {
                if (value != _setupViewModel.Model.Customer)
                {
                    _setupViewModel.Model.Customer = value;
                    this.RaisePropertyChanged(nameof(Customer));
                }
            }
        }

        /// <summary>
        /// Plain settable values that this class stores but never applies to Customer itself.
        /// </summary>
        public int CustomerMaxLength { get; set; }

        public bool CustomerCapitalization { get; set; }


        public string CustomerName
        {
            get { return _setupViewModel.Model.CustomerName; }
            set
            {
                if (value != _setupViewModel.Model.CustomerName)
                {
                    _setupViewModel.Model.CustomerName = value;
                    this.RaisePropertyChanged(nameof(CustomerName));
                }
            }
        }
        public string CustomerAddress1
        {
            get { return _setupViewModel.Model.CustomerAddress1; }
            set
            {
                if (value != _setupViewModel.Model.CustomerAddress1)
                {
                    _setupViewModel.Model.CustomerAddress1 = value;
                    this.RaisePropertyChanged(nameof(CustomerAddress1));
                }
            }
        }
        public string CustomerAddress2
        {
            get { return _setupViewModel.Model.CustomerAddress2; }
            set
            {
                if (value != _setupViewModel.Model.CustomerAddress2)
                {
                    _setupViewModel.Model.CustomerAddress2 = value;
                    this.RaisePropertyChanged(nameof(CustomerAddress2));
                }
            }
        }
        public string CustomerCity
        {
            get { return _setupViewModel.Model.CustomerCity; }
            set
            {
                if (value != _setupViewModel.Model.CustomerCity)
                {
                    _setupViewModel.Model.CustomerCity = value;
                    this.RaisePropertyChanged(nameof(CustomerCity));
                }
            }
        }
        public string CustomerState
        {
            get { return _setupViewModel.Model.CustomerState; }
            set
            {
                if (value != _setupViewModel.Model.CustomerState)
                {
                    _setupViewModel.Model.CustomerState = value;
                    this.RaisePropertyChanged(nameof(CustomerState));
                }
            }
        }

        public string CustomerZIPCode
        {
            get { return _setupViewModel.Model.CustomerZIPCode; }
            set
            {
                if (value != _setupViewModel.Model.CustomerZIPCode)
                {
                    _setupViewModel.Model.CustomerZIPCode = value;
                    this.RaisePropertyChanged(nameof(CustomerZIPCode));
                }
            }
        }

        public string CustomerContact1
        {
            get { return _setupViewModel.Model.CustomerContact1; }
            set
            {
                if (value != _setupViewModel.Model.CustomerContact1)
                {
                    _setupViewModel.Model.CustomerContact1 = value;
                    this.RaisePropertyChanged(nameof(CustomerContact1));
                }
            }
        }

        public string CustomerPhone1
        {
            get { return _setupViewModel.Model.CustomerPhone1; }
            set
            {
                if (value != _setupViewModel.Model.CustomerPhone1)
                {
                    _setupViewModel.Model.CustomerPhone1 = value;
                    this.RaisePropertyChanged(nameof(CustomerPhone1));
                }
            }
        }
        public string CustomerFaxNumber
        {
            get { return _setupViewModel.Model.CustomerFaxNumber; }
            set
            {
                if (value != _setupViewModel.Model.CustomerFaxNumber)
                {
                    _setupViewModel.Model.CustomerFaxNumber = value;
                    this.RaisePropertyChanged(nameof(CustomerFaxNumber));
                }
            }
        }
        public string BilltoAddress1
        {
            get { return _setupViewModel.Model.BilltoAddress1; }
            set
            {
                if (value != _setupViewModel.Model.BilltoAddress1)
                {
                    _setupViewModel.Model.BilltoAddress1 = value;
                    this.RaisePropertyChanged(nameof(BilltoAddress1));
                }
            }
        }
        public string BilltoAddress2
        {
            get { return _setupViewModel.Model.BilltoAddress2; }
            set
            {
                if (value != _setupViewModel.Model.BilltoAddress2)
                {
                    _setupViewModel.Model.BilltoAddress2 = value;
                    this.RaisePropertyChanged(nameof(BilltoAddress2));
                }
            }
        }
        public string Billtocity
        {
            get { return _setupViewModel.Model.Billtocity; }
            set
            {
                if (value != _setupViewModel.Model.Billtocity)
                {
                    _setupViewModel.Model.Billtocity = value;
                    this.RaisePropertyChanged(nameof(Billtocity));
                }
            }
        }
        public string Billtostate
        {
            get { return _setupViewModel.Model.Billtostate; }
            set
            {
                if (value != _setupViewModel.Model.Billtostate)
                {
                    _setupViewModel.Model.Billtostate = value;
                    this.RaisePropertyChanged(nameof(Billtostate));
                }
            }
        }
        public string BilltoZIPCode
        {

            get { return _setupViewModel.Model.BilltoZIPCode; }
            set
            {
                if (value != _setupViewModel.Model.BilltoZIPCode)
                {
                    _setupViewModel.Model.BilltoZIPCode = value;
                    this.RaisePropertyChanged(nameof(BilltoZIPCode));
                }
            }
        }
        public string CustomerContact2
        {
            get { return _setupViewModel.Model.CustomerContact2; }
            set
            {
                if (value != _setupViewModel.Model.CustomerContact2)
                {
                    _setupViewModel.Model.CustomerContact2 = value;
                    this.RaisePropertyChanged(nameof(CustomerContact2));
                }
            }
        }
        public string CustomerPhone2
        {
            get { return _setupViewModel.Model.CustomerPhone2; }
            set
            {
                if (value != _setupViewModel.Model.CustomerPhone2)
                {
                    _setupViewModel.Model.CustomerPhone2 = value;
                    this.RaisePropertyChanged(nameof(CustomerPhone2));
                }
            }
        }
        public string OwnerContractID
        {
            get { return _setupViewModel.Model.OwnerContractID; }
            set
            {
                if (value != _setupViewModel.Model.OwnerContractID)
                {
                    _setupViewModel.Model.OwnerContractID = value;
                    this.RaisePropertyChanged(nameof(OwnerContractID));
                }
            }
        }
        /// <summary>
        /// Nullable comparison: null equals null, so clearing an already empty date raises nothing,
        /// while any date change, including time of day, does.
        /// </summary>
        public DateTime? ContractDate
        {
            get { return _setupViewModel.Model.ContractDate; }
            set
            {
                if (value != _setupViewModel.Model.ContractDate)
                {
                    _setupViewModel.Model.ContractDate = value;
                    this.RaisePropertyChanged(nameof(ContractDate));
                }
            }
        }
        /// <summary>
        /// Getter picks between two sources using the error indexer: while an error is recorded it
        /// echoes the user's raw text so the bad input stays visible; otherwise it formats the
        /// stored number.
        /// </summary>
        public string RetainagePercentJRETPCT
        {
            get
            {
                if (!string.IsNullOrEmpty(this["RetainagePercentJRETPCT"]))
                {
                    return _RetainagePercentJRETPCT;
                }
                else
                {
                    // Model value is formatted with three decimals and the invariant culture, e.g.
                    // 5.5 becomes "5.500"; a zero value shows as an empty box.
                    return _setupViewModel.Model.RetainagePercentJRETPCT.IsNotZero()
                        ? _setupViewModel.Model.RetainagePercentJRETPCT.ToString("#0.000", CultureInfo.InvariantCulture)
                        : string.Empty;
                }
            }
            set
            {
                // Raw text is stored on every set, valid or not, so it is ready for the getter if
                // this input turns out invalid.
                _RetainagePercentJRETPCT = value;
                // The check uses bounds 0.0 and 99.999 and 3 decimal places; from its use here,
                // Item1 is an error message (empty when acceptable) and Item2 the parsed number.
                var isValid = value.ValidateDouble(0.0, 99.999, 3);
                if (!string.IsNullOrEmpty(isValid.Item1))
                {
                    // On error the model keeps its previous number; only the error and raw text
                    // change.
                    SetError(nameof(RetainagePercentJRETPCT), isValid.Item1);
                }
                else
                {
                    ClearError(nameof(RetainagePercentJRETPCT));
                    // The model is written only when the number differs, so typing "5.50" over a
                    // stored 5.5 clears any error but raises no notification.
                    if (_setupViewModel.Model.RetainagePercentJRETPCT.IsNotEqual(isValid.Item2))
                    {
                        _setupViewModel.Model.RetainagePercentJRETPCT = isValid.Item2;
                        this.RaisePropertyChanged(nameof(RetainagePercentJRETPCT));
                    }

                }
            }
        }
        public string ContractType
        {
            get { return _setupViewModel.Model.ContractType; }
            set
            {
                if (value != _setupViewModel.Model.ContractType)
                {
                    _setupViewModel.Model.ContractType = value;
                    this.RaisePropertyChanged(nameof(ContractType));
                }
            }
        }
        /// <summary>
        /// Stores the topic without raising a notification, so bindings do not see later changes.
        /// </summary>
        public string HelpTopic
        {
            get { return _helpTopic; }
            set
            {
                if (value != _helpTopic)
                {
                    _helpTopic = value;
                }
            }
        }
        /// <summary>
        /// Always returns the job-costing help file resource; assignments are ignored.
        /// </summary>
        public string HelpFile
        {
            get { return Resources.IDS_JC_HELP_FILE; }
            set { }
        }

        /// <summary>
        /// Always false for this page.
        /// </summary>
        public bool HasModifiableFields => false;

        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Sets the flag on a thread-pool thread and raises no notification; callers learn of
        /// completion only by awaiting the task.
        /// </summary>
        public async Task InitializeViewModelAsync()
        {
            await Task.Run(() => IsInitialized = true);
        }

        /// <summary>
        /// Returns null when the name is empty or not one of the mapped properties, otherwise a
        /// pair of display label and display value.
        /// </summary>
        public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
        {
            if (string.IsNullOrEmpty(propertyname))
            {
                return null;
            }

            // Each conversion tolerates the wrong type: a non-string gives "", a non-date gives
            // null, and a non-double gives 0.0, so a mismatched value produces an empty or zero
            // result rather than an exception.
            var valueString = value as string ?? string.Empty;
            var valueDateTime = value as DateTime?;
            var valueDouble = value as double? ?? 0.0;

            switch (propertyname)
            {
                case nameof(Customer):
                    return Tuple.Create("Customer", valueString);
                case nameof(CustomerName):
                    return Tuple.Create("Name", valueString);
                case nameof(CustomerAddress1):
                    return Tuple.Create("Primary Address 1", valueString);
                case nameof(CustomerAddress2):
                    return Tuple.Create("Primary Address 2", valueString);
                case nameof(CustomerCity):
                    return Tuple.Create("Primary City", valueString);
                case nameof(CustomerState):
                    return Tuple.Create("Primary State", valueString);
                case nameof(CustomerZIPCode):
                    return Tuple.Create("Primary Zip", valueString);
                case nameof(CustomerContact1):
                    return Tuple.Create("Primary Contact", valueString);
                case nameof(CustomerPhone1):
                    return Tuple.Create("Primary Phone", valueString);
                case nameof(CustomerFaxNumber):
                    return Tuple.Create("Primary Fax", valueString);
                case nameof(BilltoAddress1):
                    return Tuple.Create("Secondary Address 1", valueString);
                case nameof(BilltoAddress2):
                    return Tuple.Create("Secondary Address 2", valueString);
                case nameof(Billtocity):
                    return Tuple.Create("Secondary City", valueString);
                case nameof(Billtostate):
                    return Tuple.Create("Secondary State", valueString);
                case nameof(BilltoZIPCode):
                    return Tuple.Create("Secondary Zip", valueString);
                case nameof(CustomerContact2):
                    return Tuple.Create("Secondary Contact", valueString);
                case nameof(CustomerPhone2):
                    return Tuple.Create("Secondary Phone", valueString);
                case nameof(OwnerContractID):
                    return Tuple.Create("Owner contract ID", valueString);
                case nameof(ContractDate):
                    // Date uses the current culture's short date pattern, unlike retainage below,
                    // which is culture-invariant.
                    return Tuple.Create("Contract date",
                        valueDateTime.HasValue ? valueDateTime.Value.ToShortDateString() : string.Empty);
                case nameof(RetainagePercentJRETPCT):
                    // Mirrors the property getter's formatting: zero gives an empty string, 12.25
                    // gives "12.250".
                    return Tuple.Create("Retainage percent", valueDouble.IsZero()
                        ? string.Empty
                        : valueDouble.ToString("#0.000", CultureInfo.InvariantCulture));
                case nameof(ContractType):
                    return Tuple.Create("Contract type", valueString);
                // Name, HelpTopic and other non-record properties fall here and produce null.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Lists the 21 record-backed properties by hand; a new model-backed property must be added
        /// here too or it will show stale data after the owner swaps its Model.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            this.RaisePropertyChanged(nameof(Customer));
            this.RaisePropertyChanged(nameof(CustomerName));
            this.RaisePropertyChanged(nameof(CustomerAddress1));
            this.RaisePropertyChanged(nameof(CustomerAddress2));
            this.RaisePropertyChanged(nameof(CustomerCity));
            this.RaisePropertyChanged(nameof(CustomerState));
            this.RaisePropertyChanged(nameof(CustomerZIPCode));
            this.RaisePropertyChanged(nameof(CustomerContact1));
            this.RaisePropertyChanged(nameof(CustomerPhone1));
            this.RaisePropertyChanged(nameof(CustomerFaxNumber));
            this.RaisePropertyChanged(nameof(BilltoAddress1));
            this.RaisePropertyChanged(nameof(BilltoAddress2));
            this.RaisePropertyChanged(nameof(Billtocity));
            this.RaisePropertyChanged(nameof(Billtostate));
            this.RaisePropertyChanged(nameof(BilltoZIPCode));
            this.RaisePropertyChanged(nameof(CustomerContact2));
            this.RaisePropertyChanged(nameof(CustomerPhone2));
            this.RaisePropertyChanged(nameof(OwnerContractID));
            this.RaisePropertyChanged(nameof(ContractDate));
            this.RaisePropertyChanged(nameof(RetainagePercentJRETPCT));
            this.RaisePropertyChanged(nameof(ContractType));
        }
    }
}
