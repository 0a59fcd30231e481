/*
 * Edits a job extra's last-report date, percent complete and a set of numeric amount and custom
 * total fields, all stored on the model owned by a parent JCExtraSetupViewModel. Each numeric
 * property takes text from the UI and validates it with ValidationHelpers.ValidateDouble. It then
 * either records an error or writes the parsed double to the model, and while an error stands it
 * hands the typed text back instead of the formatted model value. InitializeViewModelAsync fetches
 * the field labels through the parent; until it succeeds the description properties are null, and
 * FormatValueForAudit pairs amount values with those null labels. Per-field modifiable flags are
 * set once in the constructor from the parent's audit setting, and only for application
 * administrators; when the parent announces a new Model, every value property is re-raised and
 * errors are cleared.
 */
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel;
using VelreLor.JCSetup.Properties;
using VelreLor.AccountingCore.Entities;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.AccountingCore;
using VelreLor.MvvmInfrastructure.Extensions;


namespace VelreLor.JC.Extra
{
	/// <summary>
	/// View model class for Job Costing New/Repeat Extra Setup Page
	/// </summary>
	/// <remarks>DO NOT update the names for this class on any property in this class. If changed, AuditMessage have to updated to match this change.</remarks>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Have reviewed this issue and will not be fixing it.")]
	[CLSCompliant(false)]
	public class JCExtraSetupMWandCustomTotalPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
	{
		#region Fields 

		/// <summary>
		/// Parent setup view model; it owns the JCJobExtra model that every value property reads
		/// and writes, and it supplies busy state, description lookups, exception handling, the
		/// category setting and the audit and administrator settings.
		/// </summary>
		JCExtraSetupViewModel _setupViewModel;
		/// <summary>
		/// Backing field for Name; the constructor leaves it null, so it stays null until a caller
		/// sets Name.
		/// </summary>
		string _name;
		/// <summary>
		/// Set to string.Empty in the constructor and afterwards changed only through HelpTopic.
		/// </summary>
		string _helpTopic;

		/// <summary>
		/// Copy of the parent's AuditActivityActive taken once in the constructor;
		/// SetAuditFieldAttributes reads this copy, so a later change on the parent does not alter
		/// the modifiable flags.
		/// </summary>
		bool _auditActivityActive;
		/// <summary>
		/// Last text typed into PercentComplete, kept even when invalid so the getter can show it
		/// back while the field has an error.
		/// </summary>
		string _PercentComplete;
		/// <summary>
		/// The fields from here down hold the raw text typed for the property of the matching name;
		/// the model keeps only the parsed double, so these strings are what the UI sees while a
		/// value fails validation.
		/// </summary>
		string _MscExtraAmt1;
		string _MscExtraAmt2;
		string _MscExtraAmt3;
		/// <summary>
		/// Raw text for MscCCAmt1, whose parsed value goes to the model's StoredMaterial; the next
		/// three fields likewise back MscCCAmt2, MscCCAmt3 and MscCCAmt4 and are named after the
		/// model members they feed, not after the properties.
		/// </summary>
		string _StoredMaterial;
		string _CostAtComp;
		string _CostToComp;
		string _LabHrsToComp;
		/// <summary>
		/// Raw text for MscCCAmt5 and MscCCAmt6, which map to model members of the same names.
		/// </summary>
		string _MscCCAmt5;
		string _MscCCAmt6;

		/// <summary>
		/// Raw text for MscCatAmt1 to MscCatAmt4, one field per property.
		/// </summary>
		string _MscCatAmt1;
		string _MscCatAmt2;
		string _MscCatAmt3;
		string _MscCatAmt4;

		/// <summary>
		/// Raw text for CustomTotal1 to CustomTotal6; each field feeds the model member
		/// CustomTotalNTotal with the same number.
		/// </summary>
		string _CustomTotal1Total;
		string _CustomTotal2Total;
		string _CustomTotal3Total;
		string _CustomTotal4Total;
		string _CustomTotal5Total;
		string _CustomTotal6Total;

		#endregion //Fields 

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="setupViewModel"></param>
		public JCExtraSetupMWandCustomTotalPageViewModel(JCExtraSetupViewModel setupViewModel)
		{
			// Raw-text fields start empty; each is replaced by the first assignment through its
			// property.
			_helpTopic = string.Empty;

			_PercentComplete = string.Empty;
			_MscExtraAmt1 = string.Empty;
			_MscExtraAmt2 = string.Empty;
			_MscExtraAmt3 = string.Empty;
			_StoredMaterial = string.Empty;
			_CostAtComp = string.Empty;
			_CostToComp = string.Empty;
			_LabHrsToComp = string.Empty;
			_MscCCAmt5 = string.Empty;
			_MscCCAmt6 = string.Empty;

			_MscCatAmt1 = string.Empty;
			_MscCatAmt2 = string.Empty;
			_MscCatAmt3 = string.Empty;
			_MscCatAmt4 = string.Empty;

			_CustomTotal1Total = string.Empty;
			_CustomTotal2Total = string.Empty;
			_CustomTotal3Total = string.Empty;
			_CustomTotal4Total = string.Empty;
			_CustomTotal5Total = string.Empty;
			_CustomTotal6Total = string.Empty;


			// The setup view model cannot be null at this point. 
			if (setupViewModel == null)
			{
				// Thrown before anything touches the parent, so a null argument fails here with
				// the parameter name instead of with a NullReferenceException on the next
				// statement.
				throw new ArgumentNullException(nameof(setupViewModel));
			}

			_setupViewModel = setupViewModel;
			// Must be read before SetAuditFieldAttributes runs at the end of the constructor,
			// because that method copies this value into every flag.
			_auditActivityActive = _setupViewModel.AuditActivityActive;

			// Raise the property changed event for all properties if the setup view model 
			// updates the underlying model. This can occur if the setup view model resets 
			// the model after a cancel operation. Errors are cleared, so text typed for the old
			// record is not shown in place of the new record's values.
			_setupViewModel.PropertyChanged += (_, prop) =>
				{
					// Only a change of the whole Model triggers a refresh; other parent property
					// changes are ignored, since the getters read _setupViewModel.Model afresh on
					// every call anyway.
					if (prop.PropertyName == "Model")
					{
						RaisePropertyChangedForAllProperties();
						// Each getter returns its stored raw text only while its field has an
						// error, so clearing the errors is what lets the getters fall back to
						// values read from the new model.
						ClearErrors();
					}
				};

			 // Runs last, after _setupViewModel and _auditActivityActive are assigned; it writes
			 // backing fields directly, so no change notifications fire during construction.
			 SetAuditFieldAttributes();

		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// String != compares by value, so assigning the same text again raises nothing.
				if (_name != value)
				{
					_name = value;
					RaisePropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// Get access to the underlying extra model
		/// </summary>
		public JCJobExtra ExtraModel
		{
			// Reads the parent's Model on each call, so after the parent swaps models this returns
			// the new one.
			get { return _setupViewModel.Model; }
		}

		/// <summary>
		/// Get access to the underlying setup view model
		/// </summary>
		public JCExtraSetupViewModel SetupViewModel
		{
			get { return _setupViewModel; }
		}

		/// <summary>
		/// Date of Last Report
		/// </summary>
		public DateTime? DateofLastReport
		{
			get
			{
				// Goes straight to the model with no raw-text buffer or validation, unlike the
				// numeric properties.
				return _setupViewModel.Model.DateofLastReport;
			}
			set
			{
				// Lifted != on DateTime? treats two nulls as equal, so clearing an already empty
				// date raises no change.
				if (value != _setupViewModel.Model.DateofLastReport)
				{
					_setupViewModel.Model.DateofLastReport = value;
					RaisePropertyChanged("DateofLastReport");
				}
			}
		}
		/// <summary>
		/// Percent Compleate
		/// </summary>
		public string PercentComplete
		{
			get
			{
				// The indexer returns the field's current error text; when it is non-empty the
				// user's invalid input is echoed back so they can correct it instead of seeing the
				// last valid model value.
				if (!string.IsNullOrEmpty(this["PercentComplete"]))
					return _PercentComplete;

				// Example: a model value of 12.5 shows as "12.50" and 1234.5 as "1,234.50"; a
				// value AcctgMath.IsNotZero rejects shows as an empty box rather than "0.00".
				// Invariant culture fixes the comma and dot whatever the user's locale.
				return AcctgMath.IsNotZero(_setupViewModel.Model.PercentComplete) ? _setupViewModel.Model.PercentComplete.ToString("#,##0.00", CultureInfo.InvariantCulture)
										  : string.Empty;
			}
			set
			{
				// The raw text is stored before validation so the getter still has it if
				// validation fails.
				_PercentComplete = value;

				// A non-empty Item1 is treated as the error message and Item2 as the parsed value.
				// PercentComplete is the only property here with the narrower bounds of -99999.99
				// to 99999.99; every other amount allows -999999999.99 to 999999999.99.
				var result = ValidationHelpers.ValidateDouble(value, -99999.99, 99999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					// On error the model keeps its previous value; only the error and the raw text
					// change.
					SetError("PercentComplete", result.Item1);
				}
				else
				{
					ClearError("PercentComplete");

					// The model is written and the change raised only when IsNotEqual reports a
					// difference, so retyping text that parses to the stored amount leaves the
					// model untouched.
					if (AcctgMath.IsNotEqual(_setupViewModel.Model.PercentComplete, result.Item2))
					{
						_setupViewModel.Model.PercentComplete = result.Item2;
						RaisePropertyChanged("PercentComplete");
					}
				}


			}
		}
		/// <summary>
		/// MscExtraAmt1 Extra label
		/// </summary>
		public string MscExtraAmt1
		{
			get
			{
				// The string key used with the indexer, SetError, ClearError and
				// RaisePropertyChanged must equal the property name, and the same literal appears
				// in RaisePropertyChangedForAllProperties and in the FormatValueForAudit switch;
				// renaming the property means changing all of them together.
				if (!string.IsNullOrEmpty(this["MscExtraAmt1"]))
					return _MscExtraAmt1;

				// Same display rule as PercentComplete: the invariant "#,##0.00" text of the model
				// value, or empty when it is zero.
				return AcctgMath.IsNotZero(_setupViewModel.Model.MscExtraAmt1) ? _setupViewModel.Model.MscExtraAmt1.ToString("#,##0.00", CultureInfo.InvariantCulture)
										  : string.Empty;
			}
			set
			{
				_MscExtraAmt1 = value;

				// Text outside -999999999.99 to 999999999.99, or text ValidateDouble cannot
				// accept, only sets the error; the model keeps its last good value.
				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscExtraAmt1", result.Item1);
				}
				else
				{
					ClearError("MscExtraAmt1");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.MscExtraAmt1, result.Item2))
					{
						_setupViewModel.Model.MscExtraAmt1 = result.Item2;
						RaisePropertyChanged("MscExtraAmt1");
					}
				}


			}
		}
		/// <summary>
		/// MscExtraAmt2 Extra label
		/// </summary>
		public string MscExtraAmt2
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MscExtraAmt2"]))
					return _MscExtraAmt2;

				// Reads model member MscExtraAmt2 directly, so a model swapped in by the parent
				// shows here as soon as the property is re-read.
				return AcctgMath.IsNotZero(_setupViewModel.Model.MscExtraAmt2) ? _setupViewModel.Model.MscExtraAmt2.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_MscExtraAmt2 = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscExtraAmt2", result.Item1);
				}
				else
				{
					ClearError("MscExtraAmt2");

					// As with the other amounts, no change is raised when the parsed value equals
					// the stored one.
					if (AcctgMath.IsNotEqual(_setupViewModel.Model.MscExtraAmt2, result.Item2))
					{
						_setupViewModel.Model.MscExtraAmt2 = result.Item2;
						RaisePropertyChanged("MscExtraAmt2");
					}
				}


			}
		}
		/// <summary>
		/// MscExtraAmt3 Extra label
		/// </summary>
		public string MscExtraAmt3
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MscExtraAmt3"]))
					return _MscExtraAmt3;

				// MscExtraAmt3 reads and writes the model member of the same name.
				return AcctgMath.IsNotZero(_setupViewModel.Model.MscExtraAmt3) ? _setupViewModel.Model.MscExtraAmt3.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_MscExtraAmt3 = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscExtraAmt3", result.Item1);
				}
				else
				{
					ClearError("MscExtraAmt3");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.MscExtraAmt3, result.Item2))
					{
						_setupViewModel.Model.MscExtraAmt3 = result.Item2;
						RaisePropertyChanged("MscExtraAmt3");
					}
				}


			}
		}
		/// <summary>
		/// MscCCAmt1 Stored Material
		/// </summary>
		public string MscCCAmt1
		{
			get
			{
				// The error key is the UI name MscCCAmt1, while the text is kept in
				// _StoredMaterial and the number in the model's StoredMaterial; these three names
				// must stay paired when this property is edited.
				if (!string.IsNullOrEmpty(this["MscCCAmt1"]))
					return _StoredMaterial;

				// Reads StoredMaterial, not a model member named MscCCAmt1.
				return AcctgMath.IsNotZero(_setupViewModel.Model.StoredMaterial) ? _setupViewModel.Model.StoredMaterial.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_StoredMaterial = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCCAmt1", result.Item1);
				}
				else
				{
					ClearError("MscCCAmt1");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.StoredMaterial, result.Item2))
					{
						_setupViewModel.Model.StoredMaterial = result.Item2;
						// The notification uses the UI name, since bindings,
						// RaisePropertyChangedForAllProperties and FormatValueForAudit all know
						// this field as MscCCAmt1.
						RaisePropertyChanged("MscCCAmt1");
					}
				}
			}
		}
		/// <summary>
		/// MscCCAmt2 Cost At Completion
		/// </summary>
		public string MscCCAmt2
		{
			get
			{
				// On error this returns _CostAtComp, the raw text for this property.
				if (!string.IsNullOrEmpty(this["MscCCAmt2"]))
					return _CostAtComp;

				// MscCCAmt2 displays and stores the model's CostAtComp.
				return AcctgMath.IsNotZero(_setupViewModel.Model.CostAtComp) ? _setupViewModel.Model.CostAtComp.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_CostAtComp = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCCAmt2", result.Item1);
				}
				else
				{
					ClearError("MscCCAmt2");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.CostAtComp, result.Item2))
					{
						_setupViewModel.Model.CostAtComp = result.Item2;
						RaisePropertyChanged("MscCCAmt2");
					}
				}


			}
		}
		/// <summary>
		/// MscCCAmt3 Cost To Completion
		/// </summary>
		public string MscCCAmt3
		{
			get
			{
				// On error this returns _CostToComp, the raw text for this property.
				if (!string.IsNullOrEmpty(this["MscCCAmt3"]))
					return _CostToComp;

				// MscCCAmt3 displays and stores the model's CostToComp.
				return AcctgMath.IsNotZero(_setupViewModel.Model.CostToComp) ? _setupViewModel.Model.CostToComp.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_CostToComp = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCCAmt3", result.Item1);
				}
				else
				{
					ClearError("MscCCAmt3");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.CostToComp, result.Item2))
					{
						_setupViewModel.Model.CostToComp = result.Item2;
						RaisePropertyChanged("MscCCAmt3");
					}
				}


			}
		}
		/// <summary>
		/// MscCCAmt4 Lab Hrs To Completion
		/// </summary>
		public string MscCCAmt4
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MscCCAmt4"]))
					return _LabHrsToComp;

				// MscCCAmt4 shows the model's LabHrsToComp with the same two-decimal pattern as
				// the money amounts, so 7.25 shows as "7.25".
				return AcctgMath.IsNotZero(_setupViewModel.Model.LabHrsToComp) ? _setupViewModel.Model.LabHrsToComp.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_LabHrsToComp = value;

				// Uses the same wide bounds as the money amounts.
				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCCAmt4", result.Item1);
				}
				else
				{
					ClearError("MscCCAmt4");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.LabHrsToComp, result.Item2))
					{
						_setupViewModel.Model.LabHrsToComp = result.Item2;
						RaisePropertyChanged("MscCCAmt4");
					}
				}
			}
		}
		/// <summary>
		/// MscCCAmt5 Extra label
		/// </summary>
		public string MscCCAmt5
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MscCCAmt5"]))
					return _MscCCAmt5;

				// MscCCAmt5 and MscCCAmt6 map to model members of the same names, unlike MscCCAmt1
				// to MscCCAmt4.
				return AcctgMath.IsNotZero(_setupViewModel.Model.MscCCAmt5) ? _setupViewModel.Model.MscCCAmt5.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_MscCCAmt5 = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCCAmt5", result.Item1);
				}
				else
				{
					ClearError("MscCCAmt5");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.MscCCAmt5, result.Item2))
					{
						_setupViewModel.Model.MscCCAmt5 = result.Item2;
						RaisePropertyChanged("MscCCAmt5");
					}
				}


			}
		}
		/// <summary>
		/// MscCCAmt6 Extra label
		/// </summary>
		public string MscCCAmt6
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MscCCAmt6"]))
					return _MscCCAmt6;

				return AcctgMath.IsNotZero(_setupViewModel.Model.MscCCAmt6) ? _setupViewModel.Model.MscCCAmt6.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_MscCCAmt6 = value;

				// Validation failure leaves the model's MscCCAmt6 as it was and keeps the typed
				// text in _MscCCAmt6.
				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCCAmt6", result.Item1);
				}
				else
				{
					ClearError("MscCCAmt6");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.MscCCAmt6, result.Item2))
					{
						_setupViewModel.Model.MscCCAmt6 = result.Item2;
						RaisePropertyChanged("MscCCAmt6");
					}
				}


			}
		}

		/// <summary>
		/// MscCatAmt1 Extra label
		/// </summary>
		public string MscCatAmt1
		{
			get
			{
				// MscCatAmt1 to MscCatAmt4 follow the same raw-text pattern and map to model
				// members of the same names.
				if (!string.IsNullOrEmpty(this["MscCatAmt1"]))
					return _MscCatAmt1;

				return AcctgMath.IsNotZero(_setupViewModel.Model.MscCatAmt1) ? _setupViewModel.Model.MscCatAmt1.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_MscCatAmt1 = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCatAmt1", result.Item1);
				}
				else
				{
					ClearError("MscCatAmt1");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.MscCatAmt1, result.Item2))
					{
						_setupViewModel.Model.MscCatAmt1 = result.Item2;
						RaisePropertyChanged("MscCatAmt1");
					}
				}


			}
		}
		/// <summary>
		/// MscCatAmt2 Extra label
		/// </summary>
		public string MscCatAmt2
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MscCatAmt2"]))
					return _MscCatAmt2;

				// Zero shows as empty text, so an empty box and a stored zero look the same.
				return AcctgMath.IsNotZero(_setupViewModel.Model.MscCatAmt2) ? _setupViewModel.Model.MscCatAmt2.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_MscCatAmt2 = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCatAmt2", result.Item1);
				}
				else
				{
					ClearError("MscCatAmt2");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.MscCatAmt2, result.Item2))
					{
						_setupViewModel.Model.MscCatAmt2 = result.Item2;
						RaisePropertyChanged("MscCatAmt2");
					}
				}


			}
		}
		/// <summary>
		/// MscCatAmt3 Extra label
		/// </summary>
		public string MscCatAmt3
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MscCatAmt3"]))
					return _MscCatAmt3;

				return AcctgMath.IsNotZero(_setupViewModel.Model.MscCatAmt3) ? _setupViewModel.Model.MscCatAmt3.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_MscCatAmt3 = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCatAmt3", result.Item1);
				}
				else
				{
					ClearError("MscCatAmt3");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.MscCatAmt3, result.Item2))
					{
						_setupViewModel.Model.MscCatAmt3 = result.Item2;
						RaisePropertyChanged("MscCatAmt3");
					}
				}
			}
		}
		/// <summary>
		/// MscCatAmt4 Extra label
		/// </summary>
		public string MscCatAmt4
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MscCatAmt4"]))
					return _MscCatAmt4;

				// MscCatAmt4 reads the model member of the same name on every get.
				return AcctgMath.IsNotZero(_setupViewModel.Model.MscCatAmt4) ? _setupViewModel.Model.MscCatAmt4.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_MscCatAmt4 = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MscCatAmt4", result.Item1);
				}
				else
				{
					ClearError("MscCatAmt4");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.MscCatAmt4, result.Item2))
					{
						_setupViewModel.Model.MscCatAmt4 = result.Item2;
						RaisePropertyChanged("MscCatAmt4");
					}
				}


			}
		}
		/// <summary>
		/// Totals 1 Extra label
		/// </summary>
		public string CustomTotal1
		{
			get
			{
				if (!string.IsNullOrEmpty(this["CustomTotal1"]))
					return _CustomTotal1Total;

				// The UI name CustomTotal1 maps to model member CustomTotal1Total and raw-text
				// field _CustomTotal1Total; the same pairing holds through CustomTotal6.
				return AcctgMath.IsNotZero(_setupViewModel.Model.CustomTotal1Total) ? _setupViewModel.Model.CustomTotal1Total.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_CustomTotal1Total = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("CustomTotal1", result.Item1);
				}
				else
				{
					ClearError("CustomTotal1");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.CustomTotal1Total, result.Item2))
					{
						_setupViewModel.Model.CustomTotal1Total = result.Item2;
						// The notification uses the UI name without the Total suffix, matching the
						// bindings and FormatValueForAudit.
						RaisePropertyChanged("CustomTotal1");
					}
				}


			}
		}
		/// <summary>
		/// Totals 2 Extra label
		/// </summary>
		public string CustomTotal2
		{
			get
			{
				if (!string.IsNullOrEmpty(this["CustomTotal2"]))
					return _CustomTotal2Total;

				return AcctgMath.IsNotZero(_setupViewModel.Model.CustomTotal2Total) ? _setupViewModel.Model.CustomTotal2Total.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_CustomTotal2Total = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("CustomTotal2", result.Item1);
				}
				else
				{
					ClearError("CustomTotal2");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.CustomTotal2Total, result.Item2))
					{
						_setupViewModel.Model.CustomTotal2Total = result.Item2;
						// Raised only when the parsed value differs from the stored
						// CustomTotal2Total.
						RaisePropertyChanged("CustomTotal2");
					}
				}


			}
		}
		/// <summary>
		/// Totals 3 Extra label
		/// </summary>
		public string CustomTotal3
		{
			get
			{
				if (!string.IsNullOrEmpty(this["CustomTotal3"]))
					return _CustomTotal3Total;

				return AcctgMath.IsNotZero(_setupViewModel.Model.CustomTotal3Total) ? _setupViewModel.Model.CustomTotal3Total.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_CustomTotal3Total = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("CustomTotal3", result.Item1);
				}
				else
				{
					ClearError("CustomTotal3");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.CustomTotal3Total, result.Item2))
					{
						_setupViewModel.Model.CustomTotal3Total = result.Item2;
						RaisePropertyChanged("CustomTotal3");
					}
				}


			}
		}
		/// <summary>
		/// Totals 4 Extra label
		/// </summary>
		public string CustomTotal4
		{
			get
			{
				if (!string.IsNullOrEmpty(this["CustomTotal4"]))
					return _CustomTotal4Total;

				// CustomTotal4 reads CustomTotal4Total from the model.
				return AcctgMath.IsNotZero(_setupViewModel.Model.CustomTotal4Total) ? _setupViewModel.Model.CustomTotal4Total.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_CustomTotal4Total = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("CustomTotal4", result.Item1);
				}
				else
				{
					ClearError("CustomTotal4");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.CustomTotal4Total, result.Item2))
					{
						_setupViewModel.Model.CustomTotal4Total = result.Item2;
						RaisePropertyChanged("CustomTotal4");
					}
				}


			}
		}
		/// <summary>
		/// Totals 5 Extra label
		/// </summary>
		public string CustomTotal5
		{
			get
			{
				if (!string.IsNullOrEmpty(this["CustomTotal5"]))
					return _CustomTotal5Total;

				// CustomTotal5 reads CustomTotal5Total from the model.
				return AcctgMath.IsNotZero(_setupViewModel.Model.CustomTotal5Total) ? _setupViewModel.Model.CustomTotal5Total.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_CustomTotal5Total = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("CustomTotal5", result.Item1);
				}
				else
				{
					ClearError("CustomTotal5");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.CustomTotal5Total, result.Item2))
					{
						_setupViewModel.Model.CustomTotal5Total = result.Item2;
						RaisePropertyChanged("CustomTotal5");
					}
				}


			}
		}

		/// <summary>
		/// Totals 6 Extra label
		/// </summary>
		public string CustomTotal6
		{
			get
			{
				if (!string.IsNullOrEmpty(this["CustomTotal6"]))
					return _CustomTotal6Total;

				// Last of the value properties; CustomTotal6 reads and writes CustomTotal6Total.
				return AcctgMath.IsNotZero(_setupViewModel.Model.CustomTotal6Total) ? _setupViewModel.Model.CustomTotal6Total.ToString("#,##0.00", CultureInfo.InvariantCulture)
					: string.Empty;
			}
			set
			{
				_CustomTotal6Total = value;

				var result = ValidationHelpers.ValidateDouble(value, -999999999.99, 999999999.99, 2);

				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("CustomTotal6", result.Item1);
				}
				else
				{
					ClearError("CustomTotal6");

					if (AcctgMath.IsNotEqual(_setupViewModel.Model.CustomTotal6Total, result.Item2))
					{
						// Written only after a successful parse that differs from the stored
						// amount.
						_setupViewModel.Model.CustomTotal6Total = result.Item2;
						RaisePropertyChanged("CustomTotal6");
					}
				}
			}
		}

		public bool HasModifiableFields
		{
			get
			{
				// Fixed at false here; it does not read the per-field Is...Modifiable flags below.
				return false;
			}
		}

		/// <summary>
		/// Check to see which names to display
		/// </summary>
		public bool UsingCategories
		{
			// Read through from the parent on each access; this class raises no change for it,
			// because the parent subscription only reacts to Model.
			get { return _setupViewModel.UsingCategories; }
		}
		/// <summary>
		/// DateofLastReport can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isDateofLastReportModifiable;
		/// <summary>
		/// Each Is...Modifiable flag stays false unless SetAuditFieldAttributes copies in the audit
		/// setting for an administrator or a caller sets it; the setters raise a change only when
		/// the value actually flips.
		/// </summary>
		public bool IsDateofLastReportModifiable
		{
			get { return _isDateofLastReportModifiable; }
			set
			{
				if (value != _isDateofLastReportModifiable)
				{
					_isDateofLastReportModifiable = value;
					RaisePropertyChanged("IsDateofLastReportModifiable");
				}
			}
		}

		/// <summary>
		/// PercentComplete can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isPercentCompleteModifiable;
		/// <summary>
		/// Set in the constructor for administrators, like the other flags, without a notification.
		/// </summary>
		public bool IsPercentCompleteModifiable
		{
			get { return _isPercentCompleteModifiable; }
			set
			{
				if (value != _isPercentCompleteModifiable)
				{
					_isPercentCompleteModifiable = value;
					RaisePropertyChanged("IsPercentCompleteModifiable");
				}
			}
		}
		/// <summary>
		/// MscExtraAmt1 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isMscExtraAmt1Modifiable;
		public bool IsMscExtraAmt1Modifiable
		{
			get { return _isMscExtraAmt1Modifiable; }
			set
			{
				if (value != _isMscExtraAmt1Modifiable)
				{
					_isMscExtraAmt1Modifiable = value;
					RaisePropertyChanged("IsMscExtraAmt1Modifiable");
				}
			}
		}
		/// <summary>
		/// MscExtraAmt2 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isMscExtraAmt2Modifiable;
		public bool IsMscExtraAmt2Modifiable
		{
			get { return _isMscExtraAmt2Modifiable; }
			set
			{
				if (value != _isMscExtraAmt2Modifiable)
				{
					_isMscExtraAmt2Modifiable = value;
					RaisePropertyChanged("IsMscExtraAmt2Modifiable");
				}
			}
		}
		/// <summary>
		/// MscExtraAmt3 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isMscExtraAmt3Modifiable;
		public bool IsMscExtraAmt3Modifiable
		{
			get { return _isMscExtraAmt3Modifiable; }
			set
			{
				if (value != _isMscExtraAmt3Modifiable)
				{
					_isMscExtraAmt3Modifiable = value;
					RaisePropertyChanged("IsMscExtraAmt3Modifiable");
				}
			}
		}
		/// <summary>
		/// MscCCAmt1 Stored Material
		/// </summary>
		private bool _isMscCCAmt1Modifiable;
		/// <summary>
		/// Flag for the UI property MscCCAmt1, whose value is the model's StoredMaterial.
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
		/// MscCCAmt2 Cost At Completion
		/// </summary>
		private bool _isMscCCAmt2Modifiable;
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
		/// <summary>
		/// MscCCAmt3 Cost To Completion 
		/// </summary>
		private bool _isMscCCAmt3Modifiable;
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
		/// <summary>
		/// MscCCAmt4 Lab Hrs To Completion
		/// </summary>
		private bool _isMscCCAmt4Modifiable;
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
		/// <summary>
		/// MscCCAmt5 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isMscCCAmt5Modifiable;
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
		/// <summary>
		/// MscCCAmt6 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isMscCCAmt6Modifiable;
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
		/// MscCatAmt1 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isMscCatAmt1Modifiable;
		/// <summary>
		/// MscCatAmt flags follow the same pattern as the other fields.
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
		/// <summary>
		/// MscCatAmt2 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isMscCatAmt2Modifiable;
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
		/// <summary>
		/// MscCatAmt3 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isMscCatAmt3Modifiable;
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
		/// <summary>
		/// MscCatAmt4 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isMscCatAmt4Modifiable;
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
		/// Totals 1 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isCustomTotal1Modifiable;
		/// <summary>
		/// CustomTotal flags are keyed by the UI name without the Total suffix.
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
		/// <summary>
		/// Totals 2 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isCustomTotal2Modifiable;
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
		/// <summary>
		/// Totals 3 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isCustomTotal3Modifiable;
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
		/// <summary>
		/// Totals 4 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isCustomTotal4Modifiable;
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
		/// <summary>
		/// Totals 5 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isCustomTotal5Modifiable;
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
		/// <summary>
		/// Totals 6 can be by passed for audit logging if this property is false.
		/// </summary>
		private bool _isCustomTotal6Modifiable;
		/// <summary>
		/// Last of the Is...Modifiable flags.
		/// </summary>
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

		#region Description Properties

		/// <summary>
		/// Read-only; null until InitializeViewModelAsync fills the backing field.
		/// FormatValueForAudit uses these as the first tuple item for the amount fields.
		/// </summary>
		public string MscExtraAmt1Description
		{
			get { return _mscExtraAmt1Description; }
		}
		public string MscExtraAmt2Description
		{
			get { return _mscExtraAmt2Description; }
		}
		public string MscExtraAmt3Description
		{
			get { return _mscExtraAmt3Description; }
		}
		public string MscCCAmt1Description
		{
			get { return _mscCCAmt1Description; }
		}
		public string MscCCAmt2Description
		{
			get { return _mscCCAmt2Description; }
		}
		public string MscCCAmt3Description
		{
			get { return _mscCCAmt3Description; }
		}
		public string MscCCAmt4Description
		{
			get { return _mscCCAmt4Description; }
		}
		public string MscCCAmt5Description
		{
			get { return _mscCCAmt5Description; }
		}
		public string MscCCAmt6Description
		{
			get { return _mscCCAmt6Description; }
		}
		public string MscCatAmt1Description
		{
			get { return _mscCatAmt1Description; }
		}
		public string MscCatAmt2Description
		{
			get { return _mscCatAmt2Description; }
		}
		public string MscCatAmt3Description
		{
			get { return _mscCatAmt3Description; }
		}
		public string MscCatAmt4Description
		{
			get { return _mscCatAmt4Description; }
		}
		/// <summary>
		/// The CustomTotal labels come from the last six lookups in InitializeViewModelAsync.
		/// </summary>
		public string CustomTotal1Description
		{
			get { return _customTotal1Description; }
		}
		public string CustomTotal2Description
		{
			get { return _customTotal2Description; }
		}
		public string CustomTotal3Description
		{
			get { return _customTotal3Description; }
		}
		public string CustomTotal4Description
		{
			get { return _customTotal4Description; }
		}
		public string CustomTotal5Description
		{
			get { return _customTotal5Description; }
		}
		/// <summary>
		/// Last description property; it is also last in the name list InitializeViewModelAsync
		/// raises.
		/// </summary>
		public string CustomTotal6Description
		{
			get { return _customTotal6Description; }
		}

		#endregion //Description Properties

		public string HelpFile
		{
			// Always returns the JC help file name from the resources, whatever is assigned.
			get { return Resources.IDS_JC_HELP_FILE; }
			set
			{
				// Unused exists to keep XAML from compaining this is a read only property
			}
		}

		public string HelpTopic
		{
			// Starts as string.Empty; the setter stores a new value without raising a change.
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
		/// Set true only at the end of a successful InitializeViewModelAsync; a failed load leaves
		/// it unchanged.
		/// </summary>
		public bool IsInitialized
		{
			get;
			private set;
		}

		/// <summary>
		/// Label text fetched by InitializeViewModelAsync, one per amount field; DateofLastReport
		/// and PercentComplete take fixed labels in FormatValueForAudit instead.
		/// </summary>
		private string _mscExtraAmt1Description;
		private string _mscExtraAmt2Description;
		private string _mscExtraAmt3Description;
		private string _mscCCAmt1Description;
		private string _mscCCAmt2Description;
		private string _mscCCAmt3Description;
		private string _mscCCAmt4Description;
		private string _mscCCAmt5Description;
		private string _mscCCAmt6Description;
		private string _mscCatAmt1Description;
		private string _mscCatAmt2Description;
		private string _mscCatAmt3Description;
		private string _mscCatAmt4Description;
		private string _customTotal1Description;
		private string _customTotal2Description;
		private string _customTotal3Description;
		private string _customTotal4Description;
		private string _customTotal5Description;
		private string _customTotal6Description;
		#endregion // Properties

		#region Methods

		/// <summary>
		/// Loads the custom descriptions used as labels for the fields on this page.
		/// </summary>
		public async System.Threading.Tasks.Task InitializeViewModelAsync()
		{
			// Marks the parent busy before any lookup; the finally block clears it whether the
			// load succeeds or throws.
			SetupViewModel.SetBusy(true);

			try
			{

				// Lookups run one at a time, each awaited before the next starts. The bracketed
				// keys go to the parent unchanged, and each result lands in the field named on its
				// left. If a lookup throws, the remaining fields keep their previous values and
				// control goes to the catch block.
				_mscExtraAmt1Description = await _setupViewModel.GetCustomDescriptionAsync("[87F]");

				_mscExtraAmt2Description = await _setupViewModel.GetCustomDescriptionAsync("[88F]");

				_mscExtraAmt3Description = await _setupViewModel.GetCustomDescriptionAsync("[89F]");

				// The six MscCCAmt labels are fetched in order, MscCCAmt1 through MscCCAmt6.
				_mscCCAmt1Description = await _setupViewModel.GetCustomDescriptionAsync("[93F]");

				_mscCCAmt2Description = await _setupViewModel.GetCustomDescriptionAsync("[94F]");

				_mscCCAmt3Description = await _setupViewModel.GetCustomDescriptionAsync("[95F]");

				_mscCCAmt4Description = await _setupViewModel.GetCustomDescriptionAsync("[96F]");

				_mscCCAmt5Description = await _setupViewModel.GetCustomDescriptionAsync("[97F]");

				_mscCCAmt6Description = await _setupViewModel.GetCustomDescriptionAsync("[98F]");

				_mscCatAmt1Description = await _setupViewModel.GetCustomDescriptionAsync("[99F]");

				_mscCatAmt2Description = await _setupViewModel.GetCustomDescriptionAsync("[100F]");

				_mscCatAmt3Description = await _setupViewModel.GetCustomDescriptionAsync("[101F]");

				_mscCatAmt4Description = await _setupViewModel.GetCustomDescriptionAsync("[102F]");

				// The custom total labels are fetched last, CustomTotal1 through CustomTotal6.
				_customTotal1Description = await _setupViewModel.GetCustomDescriptionAsync("[107F]");

				_customTotal2Description = await _setupViewModel.GetCustomDescriptionAsync("[108F]");

				_customTotal3Description = await _setupViewModel.GetCustomDescriptionAsync("[109F]");

				_customTotal4Description = await _setupViewModel.GetCustomDescriptionAsync("[110F]");

				_customTotal5Description = await _setupViewModel.GetCustomDescriptionAsync("[111F]");

				_customTotal6Description = await _setupViewModel.GetCustomDescriptionAsync("[112F]");

				await Task.FromResult(0);

				// Reached only after all nineteen lookups succeed.
				IsInitialized = true;

				// Re-raises the 21 value properties, a list that does not include the
				// descriptions; the loop below raises those separately so label bindings pick up
				// the new text.
				RaisePropertyChangedForAllProperties();

				// These names must match the description property names exactly, or the matching
				// label binding is not refreshed.
				foreach (var descriptionName in new[] { "MscExtraAmt1Description", "MscExtraAmt2Description", "MscExtraAmt3Description",
					"MscCCAmt1Description", "MscCCAmt2Description", "MscCCAmt3Description", "MscCCAmt4Description", "MscCCAmt5Description", "MscCCAmt6Description",
					"MscCatAmt1Description", "MscCatAmt2Description", "MscCatAmt3Description", "MscCatAmt4Description",
					"CustomTotal1Description", "CustomTotal2Description", "CustomTotal3Description", "CustomTotal4Description", "CustomTotal5Description", "CustomTotal6Description" })
				{
					RaisePropertyChanged(descriptionName);
				}
			}
			catch (Exception exception)
			{
				// A failure in any lookup or notification goes to the parent with the load-failed
				// message rather than being rethrown here.
				_setupViewModel.OnHandleException(exception, VelreLor.SetupInfrastructure.Properties.Resources.IDS_LOAD_DATA_FAILED);
			}
			finally
			{
				SetupViewModel.SetBusy(false);
			}
		}

		/// <summary>
		/// Convert a raw field value to an fully formatted value for logging to the audit log. Adds more attributes as needed.
		/// </summary>
		/// <param name="propertyname">Set this to the PropertyName and not the UI name.</param>
		/// <param name="value">Speciafy the RawValue to the FormatValueForAudit since we are using the PropertyName to identify the item.</param>
		/// <returns>Tuple containing the updated UI Name and Value in that order.</returns>
		public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
		{
			// A null or empty name returns null, the same result as an unknown name.
			if (string.IsNullOrEmpty(propertyname))
			{
				return null;
			}

			// "as" with a nullable type yields null for a value of any other type, so
			// GetValueOrDefault gives DateTime.MinValue for a non-date and 0 for a non-double. The
			// one value is converted both ways, and each case uses the form it needs.
			DateTime dateValue = (value as DateTime?).GetValueOrDefault();
			Double amount = (value as Double?).GetValueOrDefault();
			// Example: 1234567.8 becomes "1,234,567.80" and 0.5 becomes "0.50"; a value IsZero
			// accepts, including a non-double that defaulted to 0, becomes empty.
			string formattedAmount = AcctgMath.IsZero(amount) ? string.Empty : amount.ToString("#,###,###,##0.00", CultureInfo.InvariantCulture);

			switch (propertyname)
			{
				case "DateofLastReport":
					// Uses the current culture's short date pattern, while the amounts use
					// invariant culture; a value that is not a DateTime prints DateTime.MinValue's
					// date.
					return new Tuple<string, string>("Date of Last Report", dateValue.ToShortDateString());
				case "PercentComplete":
					// PercentComplete has a fixed label; the amount cases below use the loaded
					// descriptions, which are null until InitializeViewModelAsync completes.
					return new Tuple<string, string>("Percent Complete", formattedAmount);
				case "MscExtraAmt1":
					return new Tuple<string, string>(MscExtraAmt1Description, formattedAmount);
				case "MscExtraAmt2":
					return new Tuple<string, string>(MscExtraAmt2Description, formattedAmount);
				case "MscExtraAmt3":
					return new Tuple<string, string>(MscExtraAmt3Description, formattedAmount);
				// Matched by UI property name, so the value logged as MscCCAmt1 is the one stored
				// in the model's StoredMaterial.
				case "MscCCAmt1":
					return new Tuple<string, string>(MscCCAmt1Description, formattedAmount);
				case "MscCCAmt2":
					return new Tuple<string, string>(MscCCAmt2Description, formattedAmount);
				case "MscCCAmt3":
					return new Tuple<string, string>(MscCCAmt3Description, formattedAmount);
				case "MscCCAmt4":
					return new Tuple<string, string>(MscCCAmt4Description, formattedAmount);
				case "MscCCAmt5":
					return new Tuple<string, string>(MscCCAmt5Description, formattedAmount);
				case "MscCCAmt6":
					return new Tuple<string, string>(MscCCAmt6Description, formattedAmount);
				case "MscCatAmt1":
					return new Tuple<string, string>(MscCatAmt1Description, formattedAmount);
				case "MscCatAmt2":
					return new Tuple<string, string>(MscCatAmt2Description, formattedAmount);
				case "MscCatAmt3":
					return new Tuple<string, string>(MscCatAmt3Description, formattedAmount);
				case "MscCatAmt4":
					return new Tuple<string, string>(MscCatAmt4Description, formattedAmount);
				// CustomTotal cases use the UI names without the Total suffix.
				case "CustomTotal1":
					return new Tuple<string, string>(CustomTotal1Description, formattedAmount);
				case "CustomTotal2":
					return new Tuple<string, string>(CustomTotal2Description, formattedAmount);
				case "CustomTotal3":
					return new Tuple<string, string>(CustomTotal3Description, formattedAmount);
				case "CustomTotal4":
					return new Tuple<string, string>(CustomTotal4Description, formattedAmount);
				case "CustomTotal5":
					return new Tuple<string, string>(CustomTotal5Description, formattedAmount);
				case "CustomTotal6":
					return new Tuple<string, string>(CustomTotal6Description, formattedAmount);

				default:  // Not found, so return an empty tuple.
					// Unlisted names, including the Is...Modifiable and description properties,
					// yield null, so callers get no label or value for them.
					return null;
			}
		}
		/// <summary>
		/// SetAuditFieldAttributes
		/// </summary>
		private void SetAuditFieldAttributes()
		{
			// Called only from the constructor; for a non-administrator every flag keeps its
			// default of false.
			if (!_setupViewModel.CurrentUserIsApplicationAdministrator)
			{
				// Do not leave the changes on the log unless the user is an administrator
				return;
			}
			//All the 1 or 0 properties
			_isDateofLastReportModifiable = _auditActivityActive;
			// Each flag copies the snapshot taken in the constructor, so all flags are true
			// together or false together.
			_isPercentCompleteModifiable = _auditActivityActive;
			_isMscExtraAmt1Modifiable = _auditActivityActive;
			_isMscExtraAmt2Modifiable = _auditActivityActive;
			_isMscExtraAmt3Modifiable = _auditActivityActive;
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
		/// Raises the property changed event for all properties.
		/// </summary>
		private void RaisePropertyChangedForAllProperties()
		{

			// Lists the 21 value properties by UI name; the Is...Modifiable flags and the
			// descriptions are not raised here. A new value property must be added to this list to
			// refresh when the parent swaps models.
			RaisePropertyChanged("DateofLastReport");
			RaisePropertyChanged("PercentComplete");
			RaisePropertyChanged("MscExtraAmt1");
			RaisePropertyChanged("MscExtraAmt2");
			RaisePropertyChanged("MscExtraAmt3");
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
			// CustomTotal6 closes the list, in the same order as the properties are declared.
			RaisePropertyChanged("CustomTotal6");
		}
		#endregion // Methods

	}
}
