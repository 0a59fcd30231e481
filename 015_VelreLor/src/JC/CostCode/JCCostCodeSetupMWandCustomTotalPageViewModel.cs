/*
 * Presents sixteen numeric amounts of a job cost code as validated, editable text on one setup
 * page. The record behind these amounts is held by the owning JCCostCodeSetupViewModel. Each
 * amount property reads from and writes to the owner's shared Model, and keeps the user's raw text
 * only while that text fails validation, so the view can show what was typed next to its error.
 * The constructor listens for the owner's Model being swapped, then refreshes every amount and
 * drops stale errors. InitializeViewModelAsync loads the field labels, and FormatValueForAudit
 * pairs those labels with formatted values for audit output.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.JCSetup;
using VelreLor.MvvmInfrastructure.Extensions;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using VelreLor.AccountingCore;

namespace VelreLor.JC.CostCode
{
    ///<summary>
    /// The JCCostCodeSetupMWandCustomTotalPageViewModel works with a JCCostCodeSetupViewModel
    /// </summary>
    [CLSCompliant(false)]
    public class JCCostCodeSetupMWandCustomTotalPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
    {
        #region Fields

        /// <summary>
        /// Owning setup view model. Its Model is the only store for the saved amounts, so this page
        /// keeps no copy of them and every getter reads the current record.
        /// </summary>
        JCCostCodeSetupViewModel _setupViewModel;
        /// <summary>
        /// Page title exposed through Name; it changes only through that setter, which notifies
        /// only on a real change.
        /// </summary>
        string _name;
        /// <summary>
        /// Help topic for ISetupPageViewModel. It starts empty and is assigned from outside through
        /// HelpTopic.
        /// </summary>
        private string _helpTopic = String.Empty;
        /// <summary>
        /// Copy of the owner's AuditActivityActive, taken once in the constructor. Later changes on
        /// the owner are not read again, and SetAuditFieldAttributes uses only this copy.
        /// </summary>
        private Boolean _auditActivityActive;
        /// <summary>
        /// Raw-text buffers, one per amount property. Each setter stores the typed text here before
        /// validating, and the getter returns it only while that property has an error. Buffer
        /// names follow the model members: _StoredMaterial backs MscCCAmt1, _CostAtComp backs
        /// MscCCAmt2, _CostToComp backs MscCCAmt3 and _LabHrsToComp backs MscCCAmt4.
        /// </summary>
        private String _StoredMaterial = String.Empty;
        private String _CostAtComp = String.Empty;
        private String _CostToComp = String.Empty;
        private String _LabHrsToComp = String.Empty;
        /// <summary>
        /// Buffers for MscCCAmt5 and MscCCAmt6, named the same as both the property and the model
        /// member.
        /// </summary>
        private String _MscCCAmt5 = String.Empty;
        private String _MscCCAmt6 = String.Empty;
        /// <summary>
        /// Buffers for MscCatAmt1 through MscCatAmt4, used by the getters only while the matching
        /// property holds an error.
        /// </summary>
        private String _MscCatAmt1 = String.Empty;
        private String _MscCatAmt2 = String.Empty;
        private String _MscCatAmt3 = String.Empty;
        private String _MscCatAmt4 = String.Empty;
        /// <summary>
        /// Buffers for CustomTotal1 through CustomTotal6. The Total suffix copies the model members
        /// CustomTotal1Total and so on, while the properties and their error keys drop it.
        /// </summary>
        private String _CustomTotal1Total = String.Empty;
        private String _CustomTotal2Total = String.Empty;
        private String _CustomTotal3Total = String.Empty;
        private String _CustomTotal4Total = String.Empty;
        private String _CustomTotal5Total = String.Empty;
        private String _CustomTotal6Total = String.Empty;

        /// <summary>
        /// Editability flags for the sixteen amounts. They start false and are set only by
        /// SetAuditFieldAttributes, and only for an application administrator, to the audit copy.
        /// </summary>
        bool _isMscCCAmt1Modifiable;
        bool _isMscCCAmt2Modifiable;
        bool _isMscCCAmt3Modifiable;
        bool _isMscCCAmt4Modifiable;
        bool _isMscCCAmt5Modifiable;
        bool _isMscCCAmt6Modifiable;
        bool _isMscCatAmt1Modifiable;
        bool _isMscCatAmt2Modifiable;
        bool _isMscCatAmt3Modifiable;
        bool _isMscCatAmt4Modifiable;
        bool _isCustomTotal1Modifiable;
        bool _isCustomTotal2Modifiable;
        bool _isCustomTotal3Modifiable;
        bool _isCustomTotal4Modifiable;
        bool _isCustomTotal5Modifiable;
        bool _isCustomTotal6Modifiable;

        /// <summary>
        /// Display labels for each amount. They stay null until InitializeViewModelAsync loads them
        /// through the owner's GetCustomDescriptionAsync, and FormatValueForAudit returns whatever
        /// is here when it is called.
        /// </summary>
        string _mscCCAmt1Description;
        string _mscCCAmt2Description;
        string _mscCCAmt3Description;
        string _mscCCAmt4Description;
        string _mscCCAmt5Description;
        string _mscCCAmt6Description;
        string _mscCatAmt1Description;
        string _mscCatAmt2Description;
        string _mscCatAmt3Description;
        string _mscCatAmt4Description;
        string _customTotal1Description;
        string _customTotal2Description;
        string _customTotal3Description;
        string _customTotal4Description;
        string _customTotal5Description;
        string _customTotal6Description;


        /// <summary>
        /// Bounds passed to ValidationHelpers.ValidateDouble by every amount setter, so all sixteen
        /// fields are checked against the same range of -999,999,999.99 to 999,999,999.99.
        /// </summary>
        const double minVal = -999999999.99;
        const double maxVal = 999999999.99;
        /// <summary>
        /// Decimal places passed with the bounds; it matches the two decimals in the "#,##0.00"
        /// display format the getters use.
        /// </summary>
        const short decPlaces = 2;

        #endregion

        /// <summary>
        /// Initializes a new instance of the JCCostCodeSetupMWandCustomTotalPageViewModel class.
        /// </summary>
        public JCCostCodeSetupMWandCustomTotalPageViewModel(JCCostCodeSetupViewModel setupViewModel)
        {
            #region Initial Checks

            // Fails at once on a null owner, because every property and method below dereferences
            // _setupViewModel without checking it.
            if (setupViewModel == null)
            {
                throw new ArgumentNullException("setupViewModel");
            }
            #endregion

            _setupViewModel = setupViewModel;


            // Read here because SetAuditFieldAttributes, called at the end of the constructor,
            // depends on it.
            _auditActivityActive = _setupViewModel.AuditActivityActive;

            // When the owner replaces its Model, every amount getter reads a different record. All
            // amount bindings are therefore re-raised, and any other property change on the owner
            // is ignored.
            _setupViewModel.PropertyChanged += (_, prop) =>
            {
                if (prop.PropertyName == "Model")
                {
                    RaisePropertyChangedForAllProperties();

                    // Errors recorded against the previous record are dropped, because the text
                    // they describe no longer belongs to the current Model.
                    ClearErrors();

                }
            };
            // Writes the editability fields directly, without change notices, so the starting
            // values are already in place when bindings first read them.
            SetAuditFieldAttributes();
        }
        #region Properties
        /// <summary>
        /// Gets and sets Name
        /// </summary>
        public String Name
        {
            get { return _name; }
            set
            {
                // Notifies only on an actual change, so assigning the same title raises nothing.
                if (_name != value)
                {
                    _name = value;
                    RaisePropertyChanged("Name");
                }
            }
        }

        public JCJobCostCode CostCodeModel
        {
            // Returns the owner's Model on each read instead of a cached reference, so it follows
            // Model swaps.
            get { return _setupViewModel.Model; }
        }

        public JCCostCodeSetupViewModel SetupViewModel
        {
            get { return _setupViewModel; }
        }

        public bool UsingCategories
        {
            // Delegates to the owner on each read. Nothing in this class raises a change notice
            // for it.
            get { return SetupViewModel.UsingCategories; }
        }

        /// <summary>
        /// Set to true only after every description lookup in InitializeViewModelAsync completes.
        /// It stays false if any lookup throws.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// gets and sets StoredMaterial value
        /// </summary>
        public String MscCCAmt1
        {
            // While the error indexer has a message for this property, the raw typed text is shown
            // so the user can correct it. Otherwise the model's StoredMaterial is formatted:
            // 1234.5 becomes "1,234.50" and 0 becomes an empty box. Invariant culture keeps comma
            // grouping and a dot decimal on any locale.
            get
            {
                var errorString = this["MscCCAmt1"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _StoredMaterial;
                }
                else
                {
                    return _setupViewModel.Model.StoredMaterial.IsNotZero()
                       ? _setupViewModel.Model.StoredMaterial.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // The text is buffered first so the getter can show it again on failure.
            // ValidateDouble returns an error message and the parsed number. A non-empty message
            // records the error and leaves the model untouched. An empty message clears the error
            // and writes the number only if it differs, and that write is the only path that
            // raises a change.
            set
            {
                _StoredMaterial = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCCAmt1", result.Item1);
                }
                else
                {
                    ClearError(("MscCCAmt1"));

                    // IsNotEqual skips the write and the notice when the model already holds the
                    // value, for example when "1234.50" is retyped over 1234.5.
                    if (_setupViewModel.Model.StoredMaterial.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.StoredMaterial = result.Item2;
                        RaisePropertyChanged("MscCCAmt1");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets CostAtComp value
        /// </summary>
        public String MscCCAmt2
        {
            // Follows the same read rule as MscCCAmt1, using the model's CostAtComp member and the
            // _CostAtComp buffer.
            get
            {
                var errorString = this["MscCCAmt2"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _CostAtComp;
                }
                else
                {
                    return _setupViewModel.Model.CostAtComp.IsNotZero()
                       ? _setupViewModel.Model.CostAtComp.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Checked against the shared bounds. On success it writes CostAtComp; on failure the
            // model keeps its old value and the error is stored under "MscCCAmt2".
            set
            {
                _CostAtComp = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCCAmt2", result.Item1);
                }
                else
                {
                    ClearError(("MscCCAmt2"));

                    if (_setupViewModel.Model.CostAtComp.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.CostAtComp = result.Item2;
                        RaisePropertyChanged("MscCCAmt2");
                    }
                }
            }
        }
        /// <summary>
        /// gets and sets CostToComp value
        /// </summary>
        public String MscCCAmt3
        {
            // Reads CostToComp. Zero shows as an empty box, and while an error is recorded the
            // getter echoes _CostToComp instead.
            get
            {
                var errorString = this["MscCCAmt3"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _CostToComp;
                }
                else
                {
                    return _setupViewModel.Model.CostToComp.IsNotZero()
                       ? _setupViewModel.Model.CostToComp.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // The error key "MscCCAmt3" must equal the property name, because the getter looks up
            // errors under that same key.
            set
            {
                _CostToComp = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);


                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCCAmt3", result.Item1);
                }
                else
                {
                    ClearError(("MscCCAmt3"));

                    if (_setupViewModel.Model.CostToComp.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.CostToComp = result.Item2;
                        RaisePropertyChanged("MscCCAmt3");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets LabHrsToComp value
        /// </summary>
        public String MscCCAmt4
        {
            // Reads LabHrsToComp using the same two-decimal money format as the other amounts.
            get
            {
                var errorString = this["MscCCAmt4"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _LabHrsToComp;
                }
                else
                {
                    return _setupViewModel.Model.LabHrsToComp.IsNotZero()
                       ? _setupViewModel.Model.LabHrsToComp.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Writes LabHrsToComp only when the text validates and differs from the stored number.
            set
            {
                _LabHrsToComp = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCCAmt4", result.Item1);
                }
                else
                {
                    ClearError(("MscCCAmt4"));

                    if (_setupViewModel.Model.LabHrsToComp.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.LabHrsToComp = result.Item2;
                        RaisePropertyChanged("MscCCAmt4");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets MscCCAmt5 value
        /// </summary>
        public String MscCCAmt5
        {
            // Reads the model member of the same name. An invalid entry keeps showing its buffered
            // text until a valid value replaces it or the Model is swapped.
            get
            {
                var errorString = this["MscCCAmt5"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _MscCCAmt5;
                }
                else
                {
                    return _setupViewModel.Model.MscCCAmt5.IsNotZero()
                       ? _setupViewModel.Model.MscCCAmt5.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Same validate-then-write sequence as MscCCAmt1, targeting the model's MscCCAmt5.
            set
            {
                _MscCCAmt5 = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCCAmt5", result.Item1);
                }
                else
                {
                    ClearError(("MscCCAmt5"));

                    if (_setupViewModel.Model.MscCCAmt5.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.MscCCAmt5 = result.Item2;
                        RaisePropertyChanged("MscCCAmt5");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets MscCCAmt6 value
        /// </summary>
        public String MscCCAmt6
        {
            // Reads the model's MscCCAmt6, shown blank when zero.
            get
            {
                var errorString = this["MscCCAmt6"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _MscCCAmt6;
                }
                else
                {
                    return _setupViewModel.Model.MscCCAmt6.IsNotZero()
                       ? _setupViewModel.Model.MscCCAmt6.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // On failure the model's MscCCAmt6 keeps its last valid value, so the record and the
            // text on screen can differ until the error is cleared.
            set
            {
                _MscCCAmt6 = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCCAmt6", result.Item1);
                }
                else
                {
                    ClearError(("MscCCAmt6"));

                    if (_setupViewModel.Model.MscCCAmt6.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.MscCCAmt6 = result.Item2;
                        RaisePropertyChanged("MscCCAmt6");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets MscCatAmt1 value
        /// </summary>
        public String MscCatAmt1
        {
            // Reads the model's MscCatAmt1, with the same error-first rule as the other amounts.
            get
            {
                var errorString = this["MscCatAmt1"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _MscCatAmt1;
                }
                else
                {
                    return _setupViewModel.Model.MscCatAmt1.IsNotZero()
                       ? _setupViewModel.Model.MscCatAmt1.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Validates against the shared bounds and writes MscCatAmt1 only when the value
            // differs.
            set
            {
                _MscCatAmt1 = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCatAmt1", result.Item1);
                }
                else
                {
                    ClearError(("MscCatAmt1"));

                    if (_setupViewModel.Model.MscCatAmt1.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.MscCatAmt1 = result.Item2;
                        RaisePropertyChanged("MscCatAmt1");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets MscCatAmt2 value
        /// </summary>
        public String MscCatAmt2
        {
            // Reads the model's MscCatAmt2.
            get
            {
                var errorString = this["MscCatAmt2"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _MscCatAmt2;
                }
                else
                {
                    return _setupViewModel.Model.MscCatAmt2.IsNotZero()
                       ? _setupViewModel.Model.MscCatAmt2.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Writes MscCatAmt2 after validation. An empty message from ValidateDouble is what
            // marks the input as accepted.
            set
            {
                _MscCatAmt2 = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCatAmt2", result.Item1);
                }
                else
                {
                    ClearError(("MscCatAmt2"));

                    if (_setupViewModel.Model.MscCatAmt2.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.MscCatAmt2 = result.Item2;
                        RaisePropertyChanged("MscCatAmt2");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets MscCatAmt3 value
        /// </summary>
        public String MscCatAmt3
        {
            // Reads the model's MscCatAmt3.
            get
            {
                var errorString = this["MscCatAmt3"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _MscCatAmt3;
                }
                else
                {
                    return _setupViewModel.Model.MscCatAmt3.IsNotZero()
                       ? _setupViewModel.Model.MscCatAmt3.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Writes MscCatAmt3 after validation, and raises the change only when the stored
            // number actually changes.
            set
            {
                _MscCatAmt3 = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCatAmt3", result.Item1);
                }
                else
                {
                    ClearError(("MscCatAmt3"));

                    if (_setupViewModel.Model.MscCatAmt3.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.MscCatAmt3 = result.Item2;
                        RaisePropertyChanged("MscCatAmt3");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets MscCatAmt4 value
        /// </summary>
        public String MscCatAmt4
        {
            // Reads the model's MscCatAmt4.
            get
            {
                var errorString = this["MscCatAmt4"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _MscCatAmt4;
                }
                else
                {
                    return _setupViewModel.Model.MscCatAmt4.IsNotZero()
                       ? _setupViewModel.Model.MscCatAmt4.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Writes MscCatAmt4 after validation. The error key matches the property name, as the
            // getter requires.
            set
            {
                _MscCatAmt4 = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("MscCatAmt4", result.Item1);
                }
                else
                {
                    ClearError(("MscCatAmt4"));

                    if (_setupViewModel.Model.MscCatAmt4.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.MscCatAmt4 = result.Item2;
                        RaisePropertyChanged("MscCatAmt4");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets CustomTotal1Total value
        /// </summary>
        public String CustomTotal1
        {
            // Reads the model's CustomTotal1Total, though the property name and error key are
            // "CustomTotal1".
            get
            {
                var errorString = this["CustomTotal1"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _CustomTotal1Total;
                }
                else
                {
                    return _setupViewModel.Model.CustomTotal1Total.IsNotZero()
                       ? _setupViewModel.Model.CustomTotal1Total.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // The error key must stay "CustomTotal1" rather than the model member name, because
            // the getter checks that same key.
            set
            {
                _CustomTotal1Total = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);


                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("CustomTotal1", result.Item1);
                }
                else
                {
                    ClearError(("CustomTotal1"));

                    if (_setupViewModel.Model.CustomTotal1Total.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.CustomTotal1Total = result.Item2;
                        RaisePropertyChanged("CustomTotal1");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets CustomTotal2Total value
        /// </summary>
        public String CustomTotal2
        {
            // Reads the model's CustomTotal2Total.
            get
            {
                var errorString = this["CustomTotal2"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _CustomTotal2Total;
                }
                else
                {
                    return _setupViewModel.Model.CustomTotal2Total.IsNotZero()
                       ? _setupViewModel.Model.CustomTotal2Total.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Writes CustomTotal2Total after validation, using the "CustomTotal2" error key.
            set
            {
                _CustomTotal2Total = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("CustomTotal2", result.Item1);
                }
                else
                {
                    ClearError(("CustomTotal2"));

                    if (_setupViewModel.Model.CustomTotal2Total.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.CustomTotal2Total = result.Item2;
                        RaisePropertyChanged("CustomTotal2");
                    }
                }
            }
        }
        /// <summary>
        /// gets and sets CustomTotal3Total value
        /// </summary>
        public String CustomTotal3
        {
            // Reads the model's CustomTotal3Total.
            get
            {
                var errorString = this["CustomTotal3"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _CustomTotal3Total;
                }
                else
                {
                    return _setupViewModel.Model.CustomTotal3Total.IsNotZero()
                       ? _setupViewModel.Model.CustomTotal3Total.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Writes CustomTotal3Total after validation, using the "CustomTotal3" error key.
            set
            {
                _CustomTotal3Total = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("CustomTotal3", result.Item1);
                }
                else
                {
                    ClearError(("CustomTotal3"));

                    if (_setupViewModel.Model.CustomTotal3Total.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.CustomTotal3Total = result.Item2;
                        RaisePropertyChanged("CustomTotal3");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets CustomTotal4Total value
        /// </summary>
        public String CustomTotal4
        {
            // Reads the model's CustomTotal4Total.
            get
            {
                var errorString = this["CustomTotal4"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _CustomTotal4Total;
                }
                else
                {
                    return _setupViewModel.Model.CustomTotal4Total.IsNotZero()
                       ? _setupViewModel.Model.CustomTotal4Total.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Writes CustomTotal4Total after validation, using the "CustomTotal4" error key.
            set
            {
                _CustomTotal4Total = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("CustomTotal4", result.Item1);
                }
                else
                {
                    ClearError(("CustomTotal4"));

                    if (_setupViewModel.Model.CustomTotal4Total.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.CustomTotal4Total = result.Item2;
                        RaisePropertyChanged("CustomTotal4");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets CustomTotal5Total value
        /// </summary>
        public String CustomTotal5
        {
            // Reads the model's CustomTotal5Total.
            get
            {
                var errorString = this["CustomTotal5"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _CustomTotal5Total;
                }
                else
                {
                    return _setupViewModel.Model.CustomTotal5Total.IsNotZero()
                       ? _setupViewModel.Model.CustomTotal5Total.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Writes CustomTotal5Total after validation, using the "CustomTotal5" error key.
            set
            {
                _CustomTotal5Total = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("CustomTotal5", result.Item1);
                }
                else
                {
                    ClearError(("CustomTotal5"));

                    if (_setupViewModel.Model.CustomTotal5Total.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.CustomTotal5Total = result.Item2;
                        RaisePropertyChanged("CustomTotal5");
                    }
                }
            }
        }

        /// <summary>
        /// gets and sets CustomTotal6Total value
        /// </summary>
        public String CustomTotal6
        {
            // Reads the model's CustomTotal6Total.
            get
            {
                var errorString = this["CustomTotal6"];

                if (!string.IsNullOrEmpty(errorString))
                {
                    return _CustomTotal6Total;
                }
                else
                {
                    return _setupViewModel.Model.CustomTotal6Total.IsNotZero()
                       ? _setupViewModel.Model.CustomTotal6Total.ToString("#,##0.00",
                           CultureInfo.InvariantCulture)
                       : string.Empty;
                }
            }
            // Writes CustomTotal6Total after validation, using the "CustomTotal6" error key.
            set
            {
                _CustomTotal6Total = value;
                var result = ValidationHelpers.ValidateDouble(value, minVal, maxVal, decPlaces);

                if (!string.IsNullOrEmpty(result.Item1))
                {
                    SetError("CustomTotal6", result.Item1);
                }
                else
                {
                    ClearError(("CustomTotal6"));

                    if (_setupViewModel.Model.CustomTotal6Total.IsNotEqual(result.Item2))
                    {
                        _setupViewModel.Model.CustomTotal6Total = result.Item2;
                        RaisePropertyChanged("CustomTotal6");
                    }
                }
            }
        }

        /// <summary>
        /// Fixed at false for this page, whatever the per-field flags below hold.
        /// </summary>
        public bool HasModifiableFields => false;

        /// <summary>
        /// Bindable per-field flag whose setter notifies only on a change. SetAuditFieldAttributes
        /// bypasses this setter and writes the field directly.
        /// </summary>
        public bool IsMscCCAmt1Modifiable
        {
            get { return _isMscCCAmt1Modifiable; }
            set
            {
                if (value != _isMscCCAmt1Modifiable)
                {
                    _isMscCCAmt1Modifiable = value;
                    RaisePropertyChanged("IsMscCCAmt1Modifiable");
                }
            }
        }

        /// <summary>
        /// Same change-only notification pattern as IsMscCCAmt1Modifiable.
        /// </summary>
        public bool IsMscCCAmt2Modifiable
        {
            get { return _isMscCCAmt2Modifiable; }
            set
            {
                if (value != _isMscCCAmt2Modifiable)
                {
                    _isMscCCAmt2Modifiable = value;
                    RaisePropertyChanged("IsMscCCAmt2Modifiable");
                }
            }
        }

        public bool IsMscCCAmt3Modifiable
        {
            get { return _isMscCCAmt3Modifiable; }
            set
            {
                if (value != _isMscCCAmt3Modifiable)
                {
                    _isMscCCAmt3Modifiable = value;
                    RaisePropertyChanged("IsMscCCAmt3Modifiable");
                }
            }
        }

        public bool IsMscCCAmt4Modifiable
        {
            get { return _isMscCCAmt4Modifiable; }
            set
            {
                if (value != _isMscCCAmt4Modifiable)
                {
                    _isMscCCAmt4Modifiable = value;
                    RaisePropertyChanged("IsMscCCAmt4Modifiable");
                }
            }
        }

        public bool IsMscCCAmt5Modifiable
        {
            get { return _isMscCCAmt5Modifiable; }
            set
            {
                if (value != _isMscCCAmt5Modifiable)
                {
                    _isMscCCAmt5Modifiable = value;
                    RaisePropertyChanged("IsMscCCAmt5Modifiable");
                }
            }
        }

        public bool IsMscCCAmt6Modifiable
        {
            get { return _isMscCCAmt6Modifiable; }
            set
            {
                if (value != _isMscCCAmt6Modifiable)
                {
                    _isMscCCAmt6Modifiable = value;
                    RaisePropertyChanged("IsMscCCAmt6Modifiable");
                }
            }
        }

        /// <summary>
        /// Category amount flags, set together with the other flags from the same audit copy.
        /// </summary>
        public bool IsMscCatAmt1Modifiable
        {
            get { return _isMscCatAmt1Modifiable; }
            set
            {
                if (value != _isMscCatAmt1Modifiable)
                {
                    _isMscCatAmt1Modifiable = value;
                    RaisePropertyChanged("IsMscCatAmt1Modifiable");
                }
            }
        }

        public bool IsMscCatAmt2Modifiable
        {
            get { return _isMscCatAmt2Modifiable; }
            set
            {
                if (value != _isMscCatAmt2Modifiable)
                {
                    _isMscCatAmt2Modifiable = value;
                    RaisePropertyChanged("IsMscCatAmt2Modifiable");
                }
            }
        }

        public bool IsMscCatAmt3Modifiable
        {
            get { return _isMscCatAmt3Modifiable; }
            set
            {
                if (value != _isMscCatAmt3Modifiable)
                {
                    _isMscCatAmt3Modifiable = value;
                    RaisePropertyChanged("IsMscCatAmt3Modifiable");
                }
            }
        }

        public bool IsMscCatAmt4Modifiable
        {
            get { return _isMscCatAmt4Modifiable; }
            set
            {
                if (value != _isMscCatAmt4Modifiable)
                {
                    _isMscCatAmt4Modifiable = value;
                    RaisePropertyChanged("IsMscCatAmt4Modifiable");
                }
            }
        }

        /// <summary>
        /// Custom total flags, following the same rule as the amount flags.
        /// </summary>
        public bool IsCustomTotal1Modifiable
        {
            get { return _isCustomTotal1Modifiable; }
            set
            {
                if (value != _isCustomTotal1Modifiable)
                {
                    _isCustomTotal1Modifiable = value;
                    RaisePropertyChanged("IsCustomTotal1Modifiable");
                }
            }
        }

        public bool IsCustomTotal2Modifiable
        {
            get { return _isCustomTotal2Modifiable; }
            set
            {
                if (value != _isCustomTotal2Modifiable)
                {
                    _isCustomTotal2Modifiable = value;
                    RaisePropertyChanged("IsCustomTotal2Modifiable");
                }
            }
        }

        public bool IsCustomTotal3Modifiable
        {
            get { return _isCustomTotal3Modifiable; }
            set
            {
                if (value != _isCustomTotal3Modifiable)
                {
                    _isCustomTotal3Modifiable = value;
                    RaisePropertyChanged("IsCustomTotal3Modifiable");
                }
            }
        }

        public bool IsCustomTotal4Modifiable
        {
            get { return _isCustomTotal4Modifiable; }
            set
            {
                if (value != _isCustomTotal4Modifiable)
                {
                    _isCustomTotal4Modifiable = value;
                    RaisePropertyChanged("IsCustomTotal4Modifiable");
                }
            }
        }

        public bool IsCustomTotal5Modifiable
        {
            get { return _isCustomTotal5Modifiable; }
            set
            {
                if (value != _isCustomTotal5Modifiable)
                {
                    _isCustomTotal5Modifiable = value;
                    RaisePropertyChanged("IsCustomTotal5Modifiable");
                }
            }
        }

        public bool IsCustomTotal6Modifiable
        {
            get { return _isCustomTotal6Modifiable; }
            set
            {
                if (value != _isCustomTotal6Modifiable)
                {
                    _isCustomTotal6Modifiable = value;
                    RaisePropertyChanged("IsCustomTotal6Modifiable");
                }
            }
        }






        /// <summary>
        /// Read-only labels. These getters raise no change notice themselves, so
        /// InitializeViewModelAsync raises one for each label after loading.
        /// </summary>
        public string MscCCAmt1Description => _mscCCAmt1Description;
        public string MscCCAmt2Description => _mscCCAmt2Description;
        public string MscCCAmt3Description => _mscCCAmt3Description;
        public string MscCCAmt4Description => _mscCCAmt4Description;
        public string MscCCAmt5Description => _mscCCAmt5Description;
        public string MscCCAmt6Description => _mscCCAmt6Description;
        public string MscCatAmt1Description => _mscCatAmt1Description;
        public string MscCatAmt2Description => _mscCatAmt2Description;
        public string MscCatAmt3Description => _mscCatAmt3Description;
        public string MscCatAmt4Description => _mscCatAmt4Description;
        public string CustomTotal1Description => _customTotal1Description;
        public string CustomTotal2Description => _customTotal2Description;
        public string CustomTotal3Description => _customTotal3Description;
        public string CustomTotal4Description => _customTotal4Description;
        public string CustomTotal5Description => _customTotal5Description;
        public string CustomTotal6Description => _customTotal6Description;
        #endregion

        public string HelpFile
        {
            // Always returns the JC help file resource, and the setter discards any assignment.
            get { return JCSetup.Properties.Resources.IDS_JC_HELP_FILE; }
            set { }
        }

        public string HelpTopic
        {
            get { return _helpTopic; }
            // Stores a new topic without raising a change notice.
            set
            {
                if (value != _helpTopic)
                {
                    _helpTopic = value;
                }
            }
        }

        #region Methods
        #region InitializeViewModel
        /// <summary>
        /// Initializes the view model
        /// </summary>
        public async Task InitializeViewModelAsync()
        {

            // Marks the owner busy for the whole load. The finally block clears the flag even when
            // a lookup throws.
            SetupViewModel.SetBusy(true);
            try
            {
                // Each lookup is awaited before the next one starts, and the codes are passed as
                // they stand. If one throws, later labels stay null and earlier ones keep their
                // loaded text.
                _mscCCAmt1Description = await _setupViewModel.GetCustomDescriptionAsync("[93F]");
                _mscCCAmt2Description = await _setupViewModel.GetCustomDescriptionAsync("[94F]");
                _mscCCAmt3Description = await _setupViewModel.GetCustomDescriptionAsync("[95F]");
                _mscCCAmt4Description = await _setupViewModel.GetCustomDescriptionAsync("[96F]");
                _mscCCAmt5Description = await _setupViewModel.GetCustomDescriptionAsync("[97F]");
                _mscCCAmt6Description = await _setupViewModel.GetCustomDescriptionAsync("[98F]");
                // The category amount labels come next, in the same order as the fields.
                _mscCatAmt1Description = await _setupViewModel.GetCustomDescriptionAsync("[99F]");
                _mscCatAmt2Description = await _setupViewModel.GetCustomDescriptionAsync("[100F]");
                _mscCatAmt3Description = await _setupViewModel.GetCustomDescriptionAsync("[101F]");
                _mscCatAmt4Description = await _setupViewModel.GetCustomDescriptionAsync("[102F]");
                // The custom total labels use a further run of codes, taken in the order
                // CustomTotal1 to CustomTotal6.
                _customTotal1Description = await _setupViewModel.GetCustomDescriptionAsync("[107F]");
                _customTotal2Description = await _setupViewModel.GetCustomDescriptionAsync("[108F]");
                _customTotal3Description = await _setupViewModel.GetCustomDescriptionAsync("[109F]");
                _customTotal4Description = await _setupViewModel.GetCustomDescriptionAsync("[110F]");
                _customTotal5Description = await _setupViewModel.GetCustomDescriptionAsync("[111F]");
                _customTotal6Description = await _setupViewModel.GetCustomDescriptionAsync("[112F]");


                // Set before the notifications, so any handler reacting to them already sees the
                // page as initialized.
                IsInitialized = true;

                // All amount fields and their descriptions are re-raised so the bound controls read
                // their values once the lookups are done.
                RaisePropertyChangedForAllProperties();
                // Descriptions are raised by name because RaisePropertyChangedForAllProperties
                // covers only the sixteen amount properties.
                foreach (var descriptionName in new[] { "MscCCAmt1Description", "MscCCAmt2Description", "MscCCAmt3Description", "MscCCAmt4Description", "MscCCAmt5Description", "MscCCAmt6Description",
                    "MscCatAmt1Description", "MscCatAmt2Description", "MscCatAmt3Description", "MscCatAmt4Description",
                    "CustomTotal1Description", "CustomTotal2Description", "CustomTotal3Description", "CustomTotal4Description", "CustomTotal5Description", "CustomTotal6Description" })
                {
                    RaisePropertyChanged(descriptionName);
                }
            }
            catch (Exception exception)
            {
                // Failures go to the owner with the load-failed message instead of propagating, so
                // the awaiting caller sees normal completion and must check IsInitialized.
                _setupViewModel.OnHandleException(exception,
                    SetupInfrastructure.Properties.Resources.IDS_LOAD_DATA_FAILED);
            }
            finally
            {
                SetupViewModel.SetBusy(false);
            }

        }
        #endregion

        /// <summary>
        /// Format the Value for auditing
        /// </summary>
        public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
        {
            // Returns null for a null or empty name before reading the value.
            if (string.IsNullOrEmpty(propertyname))
                return null;

            // Only a boxed double or double? is read. Null or any other type becomes 0, which then
            // formats as empty text.
            var doubleValue = (value as double?) ?? 0;
            // Zero becomes an empty string, matching the blank box the getters show. Otherwise
            // 1234567.8 becomes "1,234,567.80" in invariant culture.
            var strValue = doubleValue.IsZero() ? string.Empty : doubleValue.ToString("#,###,###,##0.00", CultureInfo.InvariantCulture);

            // Maps an amount property name to its loaded label. The label is null if
            // InitializeViewModelAsync has not finished loading it.
            switch (propertyname)
            {
                case "MscCCAmt1":
                    return new Tuple<string, string>(MscCCAmt1Description, strValue);
                case "MscCCAmt2":
                    return new Tuple<string, string>(MscCCAmt2Description, strValue);
                case "MscCCAmt3":
                    return new Tuple<string, string>(MscCCAmt3Description, strValue);
                case "MscCCAmt4":
                    return new Tuple<string, string>(MscCCAmt4Description, strValue);
                case "MscCCAmt5":
                    return new Tuple<string, string>(MscCCAmt5Description, strValue);
                case "MscCCAmt6":
                    return new Tuple<string, string>(MscCCAmt6Description, strValue);
                case "MscCatAmt1":
                    return new Tuple<string, string>(MscCatAmt1Description, strValue);
                case "MscCatAmt2":
                    return new Tuple<string, string>(MscCatAmt2Description, strValue);
                case "MscCatAmt3":
                    return new Tuple<string, string>(MscCatAmt3Description, strValue);
                case "MscCatAmt4":
                    return new Tuple<string, string>(MscCatAmt4Description, strValue);
                case "CustomTotal1":
                    return new Tuple<string, string>(CustomTotal1Description, strValue);
                case "CustomTotal2":
                    return new Tuple<string, string>(CustomTotal2Description, strValue);
                case "CustomTotal3":
                    return new Tuple<string, string>(CustomTotal3Description, strValue);
                case "CustomTotal4":
                    return new Tuple<string, string>(CustomTotal4Description, strValue);
                case "CustomTotal5":
                    return new Tuple<string, string>(CustomTotal5Description, strValue);
                case "CustomTotal6":
                    return new Tuple<string, string>(CustomTotal6Description, strValue);

            }
            // Any name outside the sixteen amounts gives null, the same result as an empty name.
            return null;
        }

        private void SetAuditFieldAttributes()
        {
            // Non-administrators return here, so every flag keeps its default of false.
            if (!_setupViewModel.CurrentUserIsApplicationAdministrator)
                return;

            // For administrators, each field follows the audit copy: true when audit activity was
            // active at construction, false otherwise.
            _isMscCCAmt1Modifiable = _auditActivityActive;
            _isMscCCAmt2Modifiable = _auditActivityActive;
            _isMscCCAmt3Modifiable = _auditActivityActive;
            _isMscCCAmt4Modifiable = _auditActivityActive;
            _isMscCCAmt5Modifiable = _auditActivityActive;
            _isMscCCAmt6Modifiable = _auditActivityActive;
            _isMscCatAmt1Modifiable = _auditActivityActive;
            _isMscCatAmt2Modifiable = _auditActivityActive;
            _isMscCatAmt3Modifiable = _auditActivityActive;
            _isMscCatAmt4Modifiable = _auditActivityActive;
            _isCustomTotal1Modifiable = _auditActivityActive;
            _isCustomTotal2Modifiable = _auditActivityActive;
            _isCustomTotal3Modifiable = _auditActivityActive;
            _isCustomTotal4Modifiable = _auditActivityActive;
            _isCustomTotal5Modifiable = _auditActivityActive;
            _isCustomTotal6Modifiable = _auditActivityActive;
        }

        /// <summary>
        /// Raises only the sixteen amount properties. It is used after a Model swap and after
        /// initialization, and does not cover the flags, descriptions or Name.
        /// </summary>
        void RaisePropertyChangedForAllProperties()
        {
            RaisePropertyChanged("MscCCAmt1");
            RaisePropertyChanged("MscCCAmt2");
            RaisePropertyChanged("MscCCAmt3");
            RaisePropertyChanged("MscCCAmt4");
            RaisePropertyChanged("MscCCAmt5");
            RaisePropertyChanged("MscCCAmt6");
            RaisePropertyChanged("MscCatAmt1");
            RaisePropertyChanged("MscCatAmt2");
            RaisePropertyChanged("MscCatAmt3");
            RaisePropertyChanged("MscCatAmt4");
            RaisePropertyChanged("CustomTotal1");
            RaisePropertyChanged("CustomTotal2");
            RaisePropertyChanged("CustomTotal3");
            RaisePropertyChanged("CustomTotal4");
            RaisePropertyChanged("CustomTotal5");
            RaisePropertyChanged("CustomTotal6");
        }
        #endregion
    }
}
