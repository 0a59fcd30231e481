/*
 * Shows a job's contract totals as an editable setup page, binding text boxes to numbers held on
 * the parent setup view model's Model. Each amount property formats the model number as text when
 * read. When written, it validates the text and either records an error or pushes the parsed
 * number back into the model. The parent is shared state: the page reads and writes its Model
 * directly, and when the parent reports that Model changed, the page clears all errors and
 * re-raises notifications so the view re-reads everything. InitializeViewModelAsync loads the
 * custom descriptions that audit labels are built from, so it should run before
 * FormatValueForAudit.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.Extensions;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using System;
using System.Threading.Tasks;
using VelreLor.AccountingCore;
using System.Globalization;

namespace VelreLor.JC.Extra
{
    /// <summary>
    /// The amount properties pair SetError and ClearError with the indexer this[name], treating a
    /// non-empty indexer result as an outstanding validation error for that property.
    /// </summary>
    [CLSCompliant(false)]
    public class JCExtraSetupContractTotalsPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
    {
        #region Member Variables
        /// <summary>
        /// Parent setup view model, set once in the constructor and never null afterwards; it
        /// supplies the Model being edited, busy state, exception reporting, custom descriptions
        /// and the user and audit settings.
        /// </summary>
        private JCExtraSetupViewModel _setupViewModel;
        private string _name;
        private string _helpTopic;
        /// <summary>
        /// Snapshot of the parent's AuditActivityActive taken in the constructor; later changes on
        /// the parent do not reach SetAuditFieldAttributes.
        /// </summary>
        private bool _auditActivityActive;
        /// <summary>
        /// Each string field named after an amount holds the last text written to that amount
        /// property, kept even when parsing fails; the getter returns it only while that property
        /// has a validation error.
        /// </summary>
        private string _OriginalContractAmount;
        /// <summary>
        /// The is...Modifiable fields are written directly by SetAuditFieldAttributes at
        /// construction and through their properties afterwards; they stay false unless the current
        /// user is an application administrator.
        /// </summary>
        private bool _isOriginalContractAmountModifiable;
        private string _PotentialContractChangs;
        private bool _isPotentialContractChangsModifiable;
        private string _SubmittedContractChangs;
        private bool _isSubmittedContractChangsModifiable;
        private string _VerbalOkayContrctChngs;
        private bool _isVerbalOkayContrctChngsModifiable;
        private string _JTDAprvdContractChgs;
        private bool _isJTDAprvdContractChgsModifiable;
        private string _RevisedContractAmount;
        private bool _isRevisedContractAmountModifiable;
        private string _YTDAprvdContractChgs;
        private bool _isYTDAprvdContractChgsModifiable;
        private string _QTDAprvdContractChgs;
        private bool _isQTDAprvdContractChgsModifiable;
        private string _MTDAprvdContractChgs;
        private bool _isMTDAprvdContractChgsModifiable;
        private string _LMAprvdContractChgs;
        private bool _isLMAprvdContractChgsModifiable;
        private string _NMAprvdContractChgs;
        private bool _isNMAprvdContractChgsModifiable;
        /// <summary>
        /// Custom descriptions filled by InitializeViewModelAsync and null until then; they serve
        /// as read-only display text and as the base of the audit labels.
        /// </summary>
        private string _PotentialChangesDescription;
        private string _SubmittedChangesDescription;
        private string _VerbalChangesDescription;
        private string _ContractDescription;
        private string _ItemDescription;
        #endregion

        /// <summary>
        /// Constructor for JC extra setup page contract totals view model.
        /// </summary>
        /// <param name="setupViewModel">Parent setup view model</param>
        /// <exception cref="ArgumentNullException">Thrown if setupViewModel is null</exception>
        public JCExtraSetupContractTotalsPageViewModel(JCExtraSetupViewModel setupViewModel)
        {
            // Raw text fields start as empty strings rather than null; the description and
            // modifiable fields keep their defaults.
            _helpTopic = string.Empty;
            _OriginalContractAmount = string.Empty;
            _PotentialContractChangs = string.Empty;
            _SubmittedContractChangs = string.Empty;
            _VerbalOkayContrctChngs = string.Empty;
            _JTDAprvdContractChgs = string.Empty;
            _RevisedContractAmount = string.Empty;
            _YTDAprvdContractChgs = string.Empty;
            _QTDAprvdContractChgs = string.Empty;
            _MTDAprvdContractChgs = string.Empty;
            _LMAprvdContractChgs = string.Empty;
            _NMAprvdContractChgs = string.Empty;
            // The argument is checked before the parent is used, so a null argument throws before
            // any event handler is attached.
            if (setupViewModel == null)
            {
                throw new ArgumentNullException(nameof(setupViewModel));
            }

            _setupViewModel = setupViewModel;
            _auditActivityActive = _setupViewModel.AuditActivityActive;

            // Keeps the page in step with model swaps. When the parent raises PropertyChanged for
            // Model, stale errors are dropped first, because an amount getter returns cached raw
            // text while an error exists. Only then are the bound properties re-raised, so the
            // view reads the new model's numbers rather than old typed text.
            _setupViewModel.PropertyChanged += (_, prop) =>
            {
                if (prop.PropertyName == "Model")
                {
                    ClearErrors();
                    RaisePropertyChangedForAllProperties();
                }
            };

            // Runs last because it reads both the parent and the audit snapshot taken just above.
            SetAuditFieldAttributes();
        }


        #region Public Properties

        /// <summary>
        /// Gets and sets setup page name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged(nameof(Name));
                }
            }
        }

        /// <summary>
        /// Pass-through property used by xaml.
        /// </summary>
        public JCJobExtra ExtraModel => _setupViewModel.Model;

        /// <summary>
        /// Main setup VM
        /// </summary>
        public JCExtraSetupViewModel SetupViewModel
        {
            get { return _setupViewModel; }
        }

        /// <summary>
        /// Contract and Item write straight through to the parent's current Model with no
        /// validation; notification is raised only when the text differs, so assigning the same
        /// value does nothing.
        /// </summary>
        public string Contract
        {
            get { return _setupViewModel.Model.Contract; }
            set
            {
                if (value != _setupViewModel.Model.Contract)
                {
                    _setupViewModel.Model.Contract = value;
                    RaisePropertyChanged(nameof(Contract));
                }
            }
        }

        public string Item
        {
            get { return _setupViewModel.Model.Item; }
            set
            {
                if (value != _setupViewModel.Model.Item)
                {
                    _setupViewModel.Model.Item = value;
                    RaisePropertyChanged(nameof(Item));
                }
            }
        }

        /// <summary>
        /// While this property has a validation error, the getter returns the raw text last typed.
        /// Otherwise it formats the model value with grouping and two decimals in the invariant
        /// culture, and shows zero as an empty string. For example, a model value of 1234567.5
        /// displays as 1,234,567.50, and 0 displays as blank.
        /// </summary>
        public string OriginalContractAmount
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(OriginalContractAmount)])) return _OriginalContractAmount;
                return AcctgMath.IsNotZero(_setupViewModel.Model.OriginalContractAmount) ? _setupViewModel.Model.OriginalContractAmount.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                // The text is stored before validation, so a rejected entry such as abc is shown
                // back to the user through the getter.
                _OriginalContractAmount = value;
                // Item1 of the result is a message that is non-empty on failure, and Item2 is the
                // parsed number; the bounds are plus or minus 999,999,999.99, and 2 is passed as
                // the last argument.
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    // On failure the model keeps its previous number and no PropertyChanged is
                    // raised here.
                    SetError(nameof(OriginalContractAmount), result.Item1);
                }
                else
                {
                    ClearError(nameof(OriginalContractAmount));
                    // IsNotEqual guards the write, so text that parses to the model's current
                    // number, such as 250.50 over 250.5, neither rewrites the model nor raises a
                    // notification.
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.OriginalContractAmount, result.Item2))
                    {
                        _setupViewModel.Model.OriginalContractAmount = result.Item2;
                        RaisePropertyChanged(nameof(OriginalContractAmount));
                    }
                }
            }
        }

        /// <summary>
        /// Same read and validate pattern as OriginalContractAmount, over the model's
        /// PotentialContractChangs and the _PotentialContractChangs raw text.
        /// </summary>
        public string PotentialContractChangs
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(PotentialContractChangs)])) return _PotentialContractChangs;
                return AcctgMath.IsNotZero(_setupViewModel.Model.PotentialContractChangs) ? _setupViewModel.Model.PotentialContractChangs.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _PotentialContractChangs = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(PotentialContractChangs), result.Item1);
                }
                else
                {
                    // ClearError runs before the equality check, so correcting a bad entry back to
                    // the model's existing value removes the error even though no change
                    // notification follows.
                    ClearError(nameof(PotentialContractChangs));
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.PotentialContractChangs, result.Item2))
                    {
                        _setupViewModel.Model.PotentialContractChangs = result.Item2;
                        RaisePropertyChanged(nameof(PotentialContractChangs));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OriginalContractAmount, over the model's SubmittedContractChangs and its
        /// own raw text field.
        /// </summary>
        public string SubmittedContractChangs
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(SubmittedContractChangs)])) return _SubmittedContractChangs;
                return AcctgMath.IsNotZero(_setupViewModel.Model.SubmittedContractChangs) ? _setupViewModel.Model.SubmittedContractChangs.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _SubmittedContractChangs = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(SubmittedContractChangs), result.Item1);
                }
                else
                {
                    ClearError(nameof(SubmittedContractChangs));
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.SubmittedContractChangs, result.Item2))
                    {
                        _setupViewModel.Model.SubmittedContractChangs = result.Item2;
                        RaisePropertyChanged(nameof(SubmittedContractChangs));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OriginalContractAmount, over the model's VerbalOkayContrctChngs and its
        /// own raw text field.
        /// </summary>
        public string VerbalOkayContrctChngs
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(VerbalOkayContrctChngs)])) return _VerbalOkayContrctChngs;
                return AcctgMath.IsNotZero(_setupViewModel.Model.VerbalOkayContrctChngs) ? _setupViewModel.Model.VerbalOkayContrctChngs.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _VerbalOkayContrctChngs = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(VerbalOkayContrctChngs), result.Item1);
                }
                else
                {
                    ClearError(nameof(VerbalOkayContrctChngs));
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.VerbalOkayContrctChngs, result.Item2))
                    {
                        _setupViewModel.Model.VerbalOkayContrctChngs = result.Item2;
                        RaisePropertyChanged(nameof(VerbalOkayContrctChngs));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OriginalContractAmount, over the model's JTDAprvdContractChgs and its
        /// own raw text field.
        /// </summary>
        public string JTDAprvdContractChgs
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(JTDAprvdContractChgs)])) return _JTDAprvdContractChgs;
                return AcctgMath.IsNotZero(_setupViewModel.Model.JTDAprvdContractChgs) ? _setupViewModel.Model.JTDAprvdContractChgs.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _JTDAprvdContractChgs = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(JTDAprvdContractChgs), result.Item1);
                }
                else
                {
                    ClearError(nameof(JTDAprvdContractChgs));
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.JTDAprvdContractChgs, result.Item2))
                    {
                        _setupViewModel.Model.JTDAprvdContractChgs = result.Item2;
                        RaisePropertyChanged(nameof(JTDAprvdContractChgs));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OriginalContractAmount, over the model's RevisedContractAmount and its
        /// own raw text field.
        /// </summary>
        public string RevisedContractAmount
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(RevisedContractAmount)])) return _RevisedContractAmount;
                return AcctgMath.IsNotZero(_setupViewModel.Model.RevisedContractAmount) ? _setupViewModel.Model.RevisedContractAmount.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _RevisedContractAmount = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(RevisedContractAmount), result.Item1);
                }
                else
                {
                    ClearError(nameof(RevisedContractAmount));
                    // This amount is validated and stored on its own; nothing in this class
                    // recomputes it from the original amount and the approved changes.
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.RevisedContractAmount, result.Item2))
                    {
                        _setupViewModel.Model.RevisedContractAmount = result.Item2;
                        RaisePropertyChanged(nameof(RevisedContractAmount));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OriginalContractAmount, over the model's YTDAprvdContractChgs and its
        /// own raw text field.
        /// </summary>
        public string YTDAprvdContractChgs
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(YTDAprvdContractChgs)])) return _YTDAprvdContractChgs;
                return AcctgMath.IsNotZero(_setupViewModel.Model.YTDAprvdContractChgs) ? _setupViewModel.Model.YTDAprvdContractChgs.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _YTDAprvdContractChgs = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(YTDAprvdContractChgs), result.Item1);
                }
                else
                {
                    ClearError(nameof(YTDAprvdContractChgs));
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.YTDAprvdContractChgs, result.Item2))
                    {
                        _setupViewModel.Model.YTDAprvdContractChgs = result.Item2;
                        RaisePropertyChanged(nameof(YTDAprvdContractChgs));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OriginalContractAmount, over the model's QTDAprvdContractChgs and its
        /// own raw text field.
        /// </summary>
        public string QTDAprvdContractChgs
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(QTDAprvdContractChgs)])) return _QTDAprvdContractChgs;
                return AcctgMath.IsNotZero(_setupViewModel.Model.QTDAprvdContractChgs) ? _setupViewModel.Model.QTDAprvdContractChgs.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _QTDAprvdContractChgs = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(QTDAprvdContractChgs), result.Item1);
                }
                else
                {
                    ClearError(nameof(QTDAprvdContractChgs));
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.QTDAprvdContractChgs, result.Item2))
                    {
                        _setupViewModel.Model.QTDAprvdContractChgs = result.Item2;
                        RaisePropertyChanged(nameof(QTDAprvdContractChgs));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OriginalContractAmount, over the model's MTDAprvdContractChgs and its
        /// own raw text field.
        /// </summary>
        public string MTDAprvdContractChgs
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(MTDAprvdContractChgs)])) return _MTDAprvdContractChgs;
                return AcctgMath.IsNotZero(_setupViewModel.Model.MTDAprvdContractChgs) ? _setupViewModel.Model.MTDAprvdContractChgs.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _MTDAprvdContractChgs = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(MTDAprvdContractChgs), result.Item1);
                }
                else
                {
                    ClearError(nameof(MTDAprvdContractChgs));
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.MTDAprvdContractChgs, result.Item2))
                    {
                        _setupViewModel.Model.MTDAprvdContractChgs = result.Item2;
                        RaisePropertyChanged(nameof(MTDAprvdContractChgs));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OriginalContractAmount, over the model's LMAprvdContractChgs and its own
        /// raw text field.
        /// </summary>
        public string LMAprvdContractChgs
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(LMAprvdContractChgs)])) return _LMAprvdContractChgs;
                return AcctgMath.IsNotZero(_setupViewModel.Model.LMAprvdContractChgs) ? _setupViewModel.Model.LMAprvdContractChgs.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _LMAprvdContractChgs = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(LMAprvdContractChgs), result.Item1);
                }
                else
                {
                    ClearError(nameof(LMAprvdContractChgs));
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.LMAprvdContractChgs, result.Item2))
                    {
                        _setupViewModel.Model.LMAprvdContractChgs = result.Item2;
                        RaisePropertyChanged(nameof(LMAprvdContractChgs));
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OriginalContractAmount, over the model's NMAprvdContractChgs and its own
        /// raw text field.
        /// </summary>
        public string NMAprvdContractChgs
        {
            get
            {
                if (!string.IsNullOrEmpty(this[nameof(NMAprvdContractChgs)])) return _NMAprvdContractChgs;
                return AcctgMath.IsNotZero(_setupViewModel.Model.NMAprvdContractChgs) ? _setupViewModel.Model.NMAprvdContractChgs.ToString("#,##0.00", CultureInfo.InvariantCulture) : string.Empty;
            }
            set
            {
                _NMAprvdContractChgs = value;
                var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);
                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError(nameof(NMAprvdContractChgs), result.Item1);
                }
                else
                {
                    ClearError(nameof(NMAprvdContractChgs));
                    if (AcctgMath.IsNotEqual(_setupViewModel.Model.NMAprvdContractChgs, result.Item2))
                    {
                        _setupViewModel.Model.NMAprvdContractChgs = result.Item2;
                        RaisePropertyChanged(nameof(NMAprvdContractChgs));
                    }
                }
            }
        }

        /// <summary>
        /// The description properties are read-only and raise nothing themselves; the view sees
        /// their loaded values when RaisePropertyChangedForAllProperties runs at the end of
        /// initialization.
        /// </summary>
        public string PotentialChangesDescription => _PotentialChangesDescription;

        public string SubmittedChangesDescription => _SubmittedChangesDescription;

        public string VerbalChangesDescription => _VerbalChangesDescription;

        public string ContractDescription => _ContractDescription;

        public string ItemDescription => _ItemDescription;

        public bool HasModifiableFields => false;

        public bool ShowContractAndItem => false;

        /// <summary>
        /// Each modifiable flag raises PropertyChanged only on a real change; the initial values
        /// from SetAuditFieldAttributes bypass these setters.
        /// </summary>
        public bool IsOriginalContractAmountModifiable
        {
            get => _isOriginalContractAmountModifiable;
            set
            {
                if (value != _isOriginalContractAmountModifiable)
                {
                    _isOriginalContractAmountModifiable = value;
                    RaisePropertyChanged(nameof(IsOriginalContractAmountModifiable));
                }
            }
        }
        public bool IsPotentialContractChangsModifiable
        {
            get => _isPotentialContractChangsModifiable;
            set
            {
                if (value != _isPotentialContractChangsModifiable)
                {
                    _isPotentialContractChangsModifiable = value;
                    RaisePropertyChanged(nameof(IsPotentialContractChangsModifiable));
                }
            }
        }
        public bool IsSubmittedContractChangsModifiable
        {
            get => _isSubmittedContractChangsModifiable;
            set
            {
                if (value != _isSubmittedContractChangsModifiable)
                {
                    _isSubmittedContractChangsModifiable = value;
                    RaisePropertyChanged(nameof(IsSubmittedContractChangsModifiable));
                }
            }
        }
        public bool IsVerbalOkayContrctChngsModifiable
        {
            get => _isVerbalOkayContrctChngsModifiable;
            set
            {
                if (value != _isVerbalOkayContrctChngsModifiable)
                {
                    _isVerbalOkayContrctChngsModifiable = value;
                    RaisePropertyChanged(nameof(IsVerbalOkayContrctChngsModifiable));
                }
            }
        }
        public bool IsJTDAprvdContractChgsModifiable
        {
            get => _isJTDAprvdContractChgsModifiable;
            set
            {
                if (value != _isJTDAprvdContractChgsModifiable)
                {
                    _isJTDAprvdContractChgsModifiable = value;
                    RaisePropertyChanged(nameof(IsJTDAprvdContractChgsModifiable));
                }
            }
        }
        public bool IsRevisedContractAmountModifiable
        {
            get => _isRevisedContractAmountModifiable;
            set
            {
                if (value != _isRevisedContractAmountModifiable)
                {
                    _isRevisedContractAmountModifiable = value;
                    RaisePropertyChanged(nameof(IsRevisedContractAmountModifiable));
                }
            }
        }
        public bool IsYTDAprvdContractChgsModifiable
        {
            get => _isYTDAprvdContractChgsModifiable;
            set
            {
                if (value != _isYTDAprvdContractChgsModifiable)
                {
                    _isYTDAprvdContractChgsModifiable = value;
                    RaisePropertyChanged(nameof(IsYTDAprvdContractChgsModifiable));
                }
            }
        }
        public bool IsQTDAprvdContractChgsModifiable
        {
            get => _isQTDAprvdContractChgsModifiable;
            set
            {
                if (value != _isQTDAprvdContractChgsModifiable)
                {
                    _isQTDAprvdContractChgsModifiable = value;
                    RaisePropertyChanged(nameof(IsQTDAprvdContractChgsModifiable));
                }
            }
        }
        public bool IsMTDAprvdContractChgsModifiable
        {
            get => _isMTDAprvdContractChgsModifiable;
            set
            {
                if (value != _isMTDAprvdContractChgsModifiable)
                {
                    _isMTDAprvdContractChgsModifiable = value;
                    RaisePropertyChanged(nameof(IsMTDAprvdContractChgsModifiable));
                }
            }
        }
        public bool IsLMAprvdContractChgsModifiable
        {
            get => _isLMAprvdContractChgsModifiable;
            set
            {
                if (value != _isLMAprvdContractChgsModifiable)
                {
                    _isLMAprvdContractChgsModifiable = value;
                    RaisePropertyChanged(nameof(IsLMAprvdContractChgsModifiable));
                }
            }
        }
        public bool IsNMAprvdContractChgsModifiable
        {
            get => _isNMAprvdContractChgsModifiable;
            set
            {
                if (value != _isNMAprvdContractChgsModifiable)
                {
                    _isNMAprvdContractChgsModifiable = value;
                    RaisePropertyChanged(nameof(IsNMAprvdContractChgsModifiable));
                }
            }
        }
        #region ISetupPageViewModel
        /// <summary>
        /// Name of setup page help file name.
        /// </summary>
        public string HelpFile
        {
            // HelpFile always comes from the JC setup resources, and the setter discards any value
            // assigned.
            get => VelreLor.JCSetup.Properties.Resources.IDS_JC_HELP_FILE;
            set
            {
                //Not applicable
            }
        }

        /// <summary>
        /// Help topic at <see cref="HelpFile"/>
        /// </summary>
        public string HelpTopic
        {
            get { return _helpTopic; }
            set
            {
                // HelpTopic changes are stored but not announced through PropertyChanged.
                if (value != _helpTopic)
                {
                    _helpTopic = value;
                }
            }
        }

        /// <summary>
        ///  Indicates that view model is initialized.  Call <see cref="InitializeViewModelAsync"/> to prepare the view model.
        /// </summary>
        public bool IsInitialized
        {
            // Becomes true only after every description has loaded; it stays false if
            // InitializeViewModelAsync fails.
            get; private set;
        }

        /// <summary>
        /// Initializes the view model asynchronously.
        /// </summary>
        public async Task InitializeViewModelAsync()
        {
            // Busy is set on the parent before the first await and cleared in finally, so it is
            // released on success and on failure alike.
            SetupViewModel.SetBusy(true);
            try
            {
                // Descriptions are fetched one after another in this order. If one call throws,
                // those fetched before it keep their values and later ones stay null. The lookup
                // strings are passed to the parent unchanged.
                _ContractDescription = await _setupViewModel.GetCustomDescriptionAsync("[303F]");
                _ItemDescription = await _setupViewModel.GetCustomDescriptionAsync("[304F]");
                _PotentialChangesDescription = await _setupViewModel.GetCustomDescriptionAsync("[536F]");
                _SubmittedChangesDescription = await _setupViewModel.GetCustomDescriptionAsync("[537F] changes");
                _VerbalChangesDescription = await _setupViewModel.GetCustomDescriptionAsync("[538F] changes");

                await Task.FromResult(0);     //Placeholder to bypass warning

                // The bound properties are re-raised after the descriptions load, because those
                // descriptions have no notification of their own.
                IsInitialized = true;
                RaisePropertyChangedForAllProperties();
            }
            catch (Exception ex)
            {
                // Exceptions are reported through the parent with the load-failed message and not
                // rethrown, so a caller awaiting this method completes normally.
                SetupViewModel.OnHandleException(ex, VelreLor.SetupInfrastructure.Properties.Resources.IDS_LOAD_DATA_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }
        }
        #endregion
        #endregion

        #region Public methods

        /// <summary>
        /// Maps a property name and value to an audit pair: Item1 is a readable label and Item2 the
        /// display text. An empty name or an unlisted name returns null. Labels embed
        /// _ContractDescription; before initialization it is null, so concatenation gives for
        /// example "Original  Amount" with a double space.
        /// </summary>
        public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
        {
            if (string.IsNullOrEmpty(propertyname)) return null;

            // Any value that is not a boxed double, including null or a string, counts as 0 here,
            // and zero becomes an empty string. For example, 1234.567 becomes 1,234.57.
            // stringValue is null unless value is a string, and only the Contract and Item cases
            // use it.
            var doubleValue = value as double? ?? 0;
            var amountValue = AcctgMath.IsZero(doubleValue) ? string.Empty : doubleValue.ToString("#,###,###,##0.00", CultureInfo.InvariantCulture);
            var stringValue = value as string;

            switch (propertyname)
            {
                case nameof(Contract):
                    return new Tuple<string, string>(_ContractDescription, stringValue);
                case nameof(Item):
                    return new Tuple<string, string>(_ItemDescription, stringValue);
                case nameof(OriginalContractAmount):
                    return new Tuple<string, string>("Original "+_ContractDescription+" Amount", amountValue);
                case nameof(PotentialContractChangs):
                    return new Tuple<string, string>("Potential "+ _ContractDescription + " Changes", amountValue);
                case nameof(SubmittedContractChangs):
                    return new Tuple<string, string>("Submitted "+ _ContractDescription + " Changes", amountValue);
                case nameof(VerbalOkayContrctChngs):
                    return new Tuple<string, string>("Verbal Okay "+ _ContractDescription + " Changes", amountValue);
                case nameof(JTDAprvdContractChgs):
                    return new Tuple<string, string>("JTD Approved "+ _ContractDescription + " Changes", amountValue);
                case nameof(RevisedContractAmount):
                    return new Tuple<string, string>("Revised "+ _ContractDescription + " Amount", amountValue);
                case nameof(YTDAprvdContractChgs):
                    return new Tuple<string, string>("YTD Approved "+ _ContractDescription + " Changes", amountValue);
                case nameof(QTDAprvdContractChgs):
                    return new Tuple<string, string>("QTD Approved "+ _ContractDescription + " Changes", amountValue);
                case nameof(MTDAprvdContractChgs):
                    return new Tuple<string, string>("MTD Approved "+ _ContractDescription + " Changes", amountValue);
                case nameof(LMAprvdContractChgs):
                    return new Tuple<string, string>("LM Approved "+ _ContractDescription + " Changes", amountValue);
                case nameof(NMAprvdContractChgs):
                    return new Tuple<string, string>("NM Approved "+ _ContractDescription + " Changes", amountValue);
            }

            return null;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Non-administrators keep every flag at false. For an administrator, each of the eleven
        /// amount flags mirrors the audit snapshot: all true when audit activity is active, all
        /// false when not. The fields are written directly, so no PropertyChanged is raised; this
        /// runs inside the constructor, before any view has read the flags.
        /// </summary>
        private void SetAuditFieldAttributes()
        {
            if (!_setupViewModel.CurrentUserIsApplicationAdministrator) return;
            _isOriginalContractAmountModifiable = _auditActivityActive;
            _isPotentialContractChangsModifiable = _auditActivityActive;
            _isSubmittedContractChangsModifiable = _auditActivityActive;
            _isVerbalOkayContrctChngsModifiable = _auditActivityActive;
            _isJTDAprvdContractChgsModifiable = _auditActivityActive;
            _isRevisedContractAmountModifiable = _auditActivityActive;
            _isYTDAprvdContractChgsModifiable = _auditActivityActive;
            _isQTDAprvdContractChgsModifiable = _auditActivityActive;
            _isMTDAprvdContractChgsModifiable = _auditActivityActive;
            _isLMAprvdContractChgsModifiable = _auditActivityActive;
            _isNMAprvdContractChgsModifiable = _auditActivityActive;
        }

        /// <summary>
        /// Raises PropertyChanged for Contract, Item, the eleven amounts and the five descriptions.
        /// Name, ExtraModel and the modifiable flags are not included, so a model swap or
        /// initialization does not refresh them.
        /// </summary>
        private void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged(nameof(Contract));
            RaisePropertyChanged(nameof(Item));
            RaisePropertyChanged(nameof(OriginalContractAmount));
            RaisePropertyChanged(nameof(PotentialContractChangs));
            RaisePropertyChanged(nameof(SubmittedContractChangs));
            RaisePropertyChanged(nameof(VerbalOkayContrctChngs));
            RaisePropertyChanged(nameof(JTDAprvdContractChgs));
            RaisePropertyChanged(nameof(RevisedContractAmount));
            RaisePropertyChanged(nameof(YTDAprvdContractChgs));
            RaisePropertyChanged(nameof(QTDAprvdContractChgs));
            RaisePropertyChanged(nameof(MTDAprvdContractChgs));
            RaisePropertyChanged(nameof(LMAprvdContractChgs));
            RaisePropertyChanged(nameof(NMAprvdContractChgs));
            RaisePropertyChanged(nameof(PotentialChangesDescription));
            RaisePropertyChanged(nameof(SubmittedChangesDescription));
            RaisePropertyChanged(nameof(VerbalChangesDescription));
            RaisePropertyChanged(nameof(ContractDescription));
            RaisePropertyChanged(nameof(ItemDescription));
        }
        #endregion
    }
}
