using System;
using System.Globalization;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.JCSetup.Properties;
using VelreLor.MvvmInfrastructure.Extensions;
using VelreLor.MvvmInfrastructure.ViewModels;
using VelreLor.SetupInfrastructure.Setup.ViewModel;
using SetupInfrastructureResources = VelreLor.SetupInfrastructure.Properties.Resources;

namespace VelreLor.JC.CostCode
{
	[CLSCompliant(false)]
	public class JCCostCodeSetupReceivablesPageViewModel : ValidatableViewModelBase, ISetupPageViewModel
	{
		/// <summary>
		/// The parent owns the cost code model. This page reads and writes the amounts directly on
		/// that model.
		/// </summary>
		private JCCostCodeSetupViewModel _setupViewModel;

		#region private properties

		// page info, no need to propagate on save / cancel
		private string _name;
		private string _helpTopic;

		// copies of values to use with UI validation so that the wrong
		// original value can't be restored when reverting from an invalid state
		// to the original state in the cost code setup
		// Work Billed
		private string _JTDWorkBilled;
		private string _YTDWorkBilled;
		private string _QTDWorkBilled;
		private string _MTDWorkBilled;
		private string _LMWorkBilled;
		private string _NMWorkBilled;
		// Retainage Held
		private string _JTDRetainageHeld;
		private string _YTDRetainageHeld;
		private string _QTDRetainageHeld;
		private string _MTDRetainageHeld;
		private string _LMRetainageHeld;
		private string _NMRetainageHeld;

		// used for form control
		// Audit flags
		private bool _auditActivityActive;
		private bool _isJTDWorkBilledModifiable;
		private bool _isYTDWorkBilledModifiable;
		private bool _isQTDWorkBilledModifiable;
		private bool _isMTDWorkBilledModifiable;
		private bool _isLMWorkBilledModifiable;
		private bool _isNMWorkBilledModifiable;
		private bool _isJTDRetainageHeldModifiable;
		private bool _isYTDRetainageHeldModifiable;
		private bool _isQTDRetainageHeldModifiable;
		private bool _isMTDRetainageHeldModifiable;
		private bool _isLMRetainageHeldModifiable;
		private bool _isNMRetainageHeldModifiable;

		#endregion

		#region constructors

		/// <summary>
		/// Create a view model for the costcode receivables page  
		/// </summary>
		/// <param name="setupViewModel">The cost code setup, parent view model</param>
		public JCCostCodeSetupReceivablesPageViewModel(JCCostCodeSetupViewModel setupViewModel)
		{
			// The typed-text copies start empty rather than null, so the getters never return null
			// before anything has been entered.
			_helpTopic = string.Empty;
			_JTDWorkBilled = string.Empty;
			_YTDWorkBilled = string.Empty;
			_QTDWorkBilled = string.Empty;
			_MTDWorkBilled = string.Empty;
			_LMWorkBilled = string.Empty;
			_NMWorkBilled = string.Empty;
			_JTDRetainageHeld = string.Empty;
			_YTDRetainageHeld = string.Empty;
			_QTDRetainageHeld = string.Empty;
			_MTDRetainageHeld = string.Empty;
			_LMRetainageHeld = string.Empty;
			_NMRetainageHeld = string.Empty;

			// The parent is checked before anything reads from it. Every amount property reads and
			// writes the model through it.
			if (setupViewModel == null)
				throw new ArgumentNullException("setupViewModel");
			_setupViewModel = setupViewModel;

			// The audit flag is read once here. A later change on the parent does not update the
			// modifiable flags.
			_auditActivityActive = _setupViewModel.AuditActivityActive;

			//re-initialize when Model changed
			_setupViewModel.PropertyChanged += (_, prop) =>
			{
				// When the parent swaps its Model, every amount is re-read from the new cost code.
				// Pending errors are dropped so rejected text typed for the old record is not
				// shown against the new one.
				if (prop.PropertyName == "Model")
				{
					RaisePropertyChangedForAllProperties();
					ClearErrors();
				}
			};

			// This runs in the constructor and writes the backing fields directly, so no change
			// notifications are raised. The view reads the flags when it first binds.
			SetAuditFieldAttributes();
		}

		#endregion

		#region properties

		/// <summary>
		/// The page's name
		/// </summary>
		/// <remarks>Used by setup wizard and support</remarks>
		public string Name
		{
			get { return _name; }
			set
			{
				// A change is raised only when the name actually differs.
				if (_name != value)
				{
					_name = value;
					RaisePropertyChanged("Name");
				}
			}
		}

		/// <summary>
		/// The cost code Model from this page
		/// </summary>
		public JCJobCostCode CostCodeModel
		{
			// This is read through on every access, so it always reflects the parent's current
			// Model, including after a swap.
			get { return _setupViewModel.Model; }

		}
		/// <summary>
		/// Get the setup view model from this page
		/// </summary>
		public JCCostCodeSetupViewModel SetupViewModel
		{
			get { return _setupViewModel; }
		}

		/// <summary>
		/// returns if the page has been initialized
		/// </summary>
		public bool IsInitialized { get; private set; }

		/// <summary>
		/// Gets or sets the work billed for job to date field
		/// </summary>
		public string JTDWorkBilled
		{
			get
			{
				// While the field has a validation error, the rejected text is returned unchanged.
				// Otherwise the text comes from the model, so the model stays the single source of
				// valid values.
				if (!string.IsNullOrEmpty(this["JTDWorkBilled"]))
					return _JTDWorkBilled;

				// A zero amount shows as an empty field. Other values use invariant grouping with
				// 2 decimals, so 1234.5 shows as "1,234.50" whatever the user's culture.
				return (AcctgMath.IsNotZero(_setupViewModel.Model.JTDWorkBilled))
						? _setupViewModel.Model.JTDWorkBilled.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				// The raw text is stored before validation so the getter can keep showing what the
				// user typed while this field has an error. On error the model keeps its last
				// valid value.
				_JTDWorkBilled = value;

				// ValidateDouble returns an error message in Item1 (empty when the text is
				// acceptable) and the parsed value in Item2. The accepted range is -999,999,999.99
				// to 999,999,999.99 with at most 2 decimals.
				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("JTDWorkBilled", result.Item1);
					return;
				}
				// The error is cleared before the equality check. Typing back a value equal to the
				// model's therefore removes the error even though no change is raised.
				ClearError("JTDWorkBilled");
				// AcctgMath compares the doubles, so a parsed value equal to the model's does not
				// overwrite the model or raise a change.
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.JTDWorkBilled, result.Item2))
				{
					_setupViewModel.Model.JTDWorkBilled = result.Item2;
					RaisePropertyChanged("JTDWorkBilled");
				}
			}
		}

		/// <summary>
		/// Gets or sets the work billed for year to date field
		/// </summary>
		public string YTDWorkBilled
		{
			get
			{
				if (!string.IsNullOrEmpty(this["YTDWorkBilled"]))
					return _YTDWorkBilled;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.YTDWorkBilled))
						? _setupViewModel.Model.YTDWorkBilled.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_YTDWorkBilled = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("YTDWorkBilled", result.Item1);
					return;
				}
				ClearError("YTDWorkBilled");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.YTDWorkBilled, result.Item2))
				{
					_setupViewModel.Model.YTDWorkBilled = result.Item2;
					RaisePropertyChanged("YTDWorkBilled");
				}
			}
		}

		/// <summary>
		/// Gets or sets the work billed for quarter to date field
		/// </summary>
		public string QTDWorkBilled
		{
			get
			{
				if (!string.IsNullOrEmpty(this["QTDWorkBilled"]))
					return _QTDWorkBilled;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.QTDWorkBilled))
						? _setupViewModel.Model.QTDWorkBilled.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_QTDWorkBilled = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("QTDWorkBilled", result.Item1);
					return;
				}
				ClearError("QTDWorkBilled");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.QTDWorkBilled, result.Item2))
				{
					_setupViewModel.Model.QTDWorkBilled = result.Item2;
					RaisePropertyChanged("QTDWorkBilled");
				}
			}
		}

		/// <summary>
		/// Gets or sets the work billed for month to date field
		/// </summary>
		public string MTDWorkBilled
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MTDWorkBilled"]))
					return _MTDWorkBilled;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.MTDWorkBilled))
						? _setupViewModel.Model.MTDWorkBilled.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_MTDWorkBilled = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MTDWorkBilled", result.Item1);
					return;
				}
				ClearError("MTDWorkBilled");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.MTDWorkBilled, result.Item2))
				{
					_setupViewModel.Model.MTDWorkBilled = result.Item2;
					RaisePropertyChanged("MTDWorkBilled");
				}
			}
		}

		/// <summary>
		/// Gets or sets the work billed for last month field
		/// </summary>
		public string LMWorkBilled
		{
			get
			{
				if (!string.IsNullOrEmpty(this["LMWorkBilled"]))
					return _LMWorkBilled;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.LMWorkBilled))
						? _setupViewModel.Model.LMWorkBilled.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_LMWorkBilled = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("LMWorkBilled", result.Item1);
					return;
				}
				ClearError("LMWorkBilled");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.LMWorkBilled, result.Item2))
				{
					_setupViewModel.Model.LMWorkBilled = result.Item2;
					RaisePropertyChanged("LMWorkBilled");
				}
			}
		}

		/// <summary>
		/// Gets or sets the work billed for next month field
		/// </summary>
		public string NMWorkBilled
		{
			get
			{
				if (!string.IsNullOrEmpty(this["NMWorkBilled"]))
					return _NMWorkBilled;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.NMWorkBilled))
						? _setupViewModel.Model.NMWorkBilled.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_NMWorkBilled = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("NMWorkBilled", result.Item1);
					return;
				}
				ClearError("NMWorkBilled");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.NMWorkBilled, result.Item2))
				{
					_setupViewModel.Model.NMWorkBilled = result.Item2;
					RaisePropertyChanged("NMWorkBilled");
				}

			}
		}

		/// <summary>
		/// Gets or sets the retainage held for job to date field
		/// </summary>
		public string JTDRetainageHeld
		{
			get
			{
				if (!string.IsNullOrEmpty(this["JTDRetainageHeld"]))
					return _JTDRetainageHeld;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.JTDRetainageHeld))
						? _setupViewModel.Model.JTDRetainageHeld.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_JTDRetainageHeld = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("JTDRetainageHeld", result.Item1);
					return;
				}
				ClearError("JTDRetainageHeld");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.JTDRetainageHeld, result.Item2))
				{
					_setupViewModel.Model.JTDRetainageHeld = result.Item2;
					RaisePropertyChanged("JTDRetainageHeld");
				}
			}
		}

		/// <summary>
		/// Gets or sets the retainage held for year to date field
		/// </summary>
		public string YTDRetainageHeld
		{
			get
			{
				if (!string.IsNullOrEmpty(this["YTDRetainageHeld"]))
					return _YTDRetainageHeld;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.YTDRetainageHeld))
						? _setupViewModel.Model.YTDRetainageHeld.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_YTDRetainageHeld = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("YTDRetainageHeld", result.Item1);
					return;
				}
				ClearError("YTDRetainageHeld");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.YTDRetainageHeld, result.Item2))
				{
					_setupViewModel.Model.YTDRetainageHeld = result.Item2;
					RaisePropertyChanged("YTDRetainageHeld");
				}
			}
		}

		/// <summary>
		/// Gets or sets the retainage held for quarter to date field
		/// </summary>
		public string QTDRetainageHeld
		{
			get
			{
				if (!string.IsNullOrEmpty(this["QTDRetainageHeld"]))
					return _QTDRetainageHeld;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.QTDRetainageHeld))
						? _setupViewModel.Model.QTDRetainageHeld.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_QTDRetainageHeld = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("QTDRetainageHeld", result.Item1);
					return;
				}
				ClearError("QTDRetainageHeld");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.QTDRetainageHeld, result.Item2))
				{
					_setupViewModel.Model.QTDRetainageHeld = result.Item2;
					RaisePropertyChanged("QTDRetainageHeld");
				}
			}
		}

		/// <summary>
		/// Gets or sets the retainage held for month to date field
		/// </summary>
		public string MTDRetainageHeld
		{
			get
			{
				if (!string.IsNullOrEmpty(this["MTDRetainageHeld"]))
					return _MTDRetainageHeld;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.MTDRetainageHeld))
						? _setupViewModel.Model.MTDRetainageHeld.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_MTDRetainageHeld = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("MTDRetainageHeld", result.Item1);
					return;
				}
				ClearError("MTDRetainageHeld");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.MTDRetainageHeld, result.Item2))
				{
					_setupViewModel.Model.MTDRetainageHeld = result.Item2;
					RaisePropertyChanged("MTDRetainageHeld");
				}
			}
		}

		/// <summary>
		/// Gets or sets the retainage held for last month field
		/// </summary>
		public string LMRetainageHeld
		{
			get
			{
				if (!string.IsNullOrEmpty(this["LMRetainageHeld"]))
					return _LMRetainageHeld;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.LMRetainageHeld))
						? _setupViewModel.Model.LMRetainageHeld.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_LMRetainageHeld = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("LMRetainageHeld", result.Item1);
					return;
				}
				ClearError("LMRetainageHeld");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.LMRetainageHeld, result.Item2))
				{
					_setupViewModel.Model.LMRetainageHeld = result.Item2;
					RaisePropertyChanged("LMRetainageHeld");
				}
			}
		}

		/// <summary>
		/// Gets or sets the retainage held for next month field
		/// </summary>
		public string NMRetainageHeld
		{
			get
			{
				if (!string.IsNullOrEmpty(this["NMRetainageHeld"]))
					return _NMRetainageHeld;

				return (AcctgMath.IsNotZero(_setupViewModel.Model.NMRetainageHeld))
						? _setupViewModel.Model.NMRetainageHeld.ToString("#,##0.00", CultureInfo.InvariantCulture)
						: string.Empty;
			}
			set
			{
				_NMRetainageHeld = value;

				var result = value.ValidateDouble(-999999999.99, 999999999.99, 2);
				if (!string.IsNullOrEmpty(result.Item1))
				{
					SetError("NMRetainageHeld", result.Item1);
					return;
				}
				ClearError("NMRetainageHeld");
				if (AcctgMath.IsNotEqual(_setupViewModel.Model.NMRetainageHeld, result.Item2))
				{
					_setupViewModel.Model.NMRetainageHeld = result.Item2;
					RaisePropertyChanged("NMRetainageHeld");
				}
			}
		}

		/// <summary>
		/// Indicates if there are any visible fields for current user on this page
		/// </summary>
		public bool HasModifiableFields
		{
			get { return false; }
		}

		/// <summary>
		/// Indicates if the work billed for job to date field is accessible
		/// </summary>
		public bool IsJTDWorkBilledModifiable
		{
			get { return _isJTDWorkBilledModifiable; }
			set
			{
				// A change is raised only on an actual transition, so repeated assignments of the
				// same value do not refresh bindings.
				if (value != _isJTDWorkBilledModifiable)
				{
					_isJTDWorkBilledModifiable = value;
					RaisePropertyChanged("IsJTDWorkBilledModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the work billed for year to date field is accessible
		/// </summary>
		public bool IsYTDWorkBilledModifiable
		{
			get { return _isYTDWorkBilledModifiable; }
			set
			{
				if (value != _isYTDWorkBilledModifiable)
				{
					_isYTDWorkBilledModifiable = value;
					RaisePropertyChanged("IsYTDWorkBilledModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the work billed for quarter to date field is accessible
		/// </summary>
		public bool IsQTDWorkBilledModifiable
		{
			get { return _isQTDWorkBilledModifiable; }
			set
			{
				if (value != _isQTDWorkBilledModifiable)
				{
					_isQTDWorkBilledModifiable = value;
					RaisePropertyChanged("IsQTDWorkBilledModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the work billed for month to date field is accessible
		/// </summary>
		public bool IsMTDWorkBilledModifiable
		{
			get { return _isMTDWorkBilledModifiable; }
			set
			{
				if (value != _isMTDWorkBilledModifiable)
				{
					_isMTDWorkBilledModifiable = value;
					RaisePropertyChanged("IsMTDWorkBilledModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the work billed for last month field is accessible
		/// </summary>
		public bool IsLMWorkBilledModifiable
		{
			get { return _isLMWorkBilledModifiable; }
			set
			{
				if (value != _isLMWorkBilledModifiable)
				{
					_isLMWorkBilledModifiable = value;
					RaisePropertyChanged("IsLMWorkBilledModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the work billed for next month field is accessible
		/// </summary>
		public bool IsNMWorkBilledModifiable
		{
			get { return _isNMWorkBilledModifiable; }
			set
			{
				if (value != _isNMWorkBilledModifiable)
				{
					_isNMWorkBilledModifiable = value;
					RaisePropertyChanged("IsNMWorkBilledModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the retainage held for job to date field is accessible
		/// </summary>
		public bool IsJTDRetainageHeldModifiable
		{
			get { return _isJTDRetainageHeldModifiable; }
			set
			{
				if (value != _isJTDRetainageHeldModifiable)
				{
					_isJTDRetainageHeldModifiable = value;
					RaisePropertyChanged("IsJTDRetainageHeldModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the retainage held for year to date field is accessible
		/// </summary>
		public bool IsYTDRetainageHeldModifiable
		{
			get { return _isYTDRetainageHeldModifiable; }
			set
			{
				if (value != _isYTDRetainageHeldModifiable)
				{
					_isYTDRetainageHeldModifiable = value;
					RaisePropertyChanged("IsYTDRetainageHeldModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the retainage held for quarter to date field is accessible
		/// </summary>
		public bool IsQTDRetainageHeldModifiable
		{
			get { return _isQTDRetainageHeldModifiable; }
			set
			{
				if (value != _isQTDRetainageHeldModifiable)
				{
					_isQTDRetainageHeldModifiable = value;
					RaisePropertyChanged("IsQTDRetainageHeldModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the retainage held for month to date field is accessible
		/// </summary>
		public bool IsMTDRetainageHeldModifiable
		{
			get { return _isMTDRetainageHeldModifiable; }
			set
			{
				if (value != _isMTDRetainageHeldModifiable)
				{
					_isMTDRetainageHeldModifiable = value;
					RaisePropertyChanged("IsMTDRetainageHeldModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the retainage held for last month field is accessible
		/// </summary>
		public bool IsLMRetainageHeldModifiable
		{
			get { return _isLMRetainageHeldModifiable; }
			set
			{
				if (value != _isLMRetainageHeldModifiable)
				{
					_isLMRetainageHeldModifiable = value;
					RaisePropertyChanged("IsLMRetainageHeldModifiable");
				}
			}
		}

		/// <summary>
		/// Indicates if the retainage held for next month field is accessible
		/// </summary>
		public bool IsNMRetainageHeldModifiable
		{
			get { return _isNMRetainageHeldModifiable; }
			set
			{
				if (value != _isNMRetainageHeldModifiable)
				{
					_isNMRetainageHeldModifiable = value;
					RaisePropertyChanged("IsNMRetainageHeldModifiable");
				}
			}
		}

		public string HelpFile
		{
			// The help file always comes from the JC resources; values assigned through the setter
			// are ignored.
			get { return Resources.IDS_JC_HELP_FILE; }
			set {}
		}

		public string HelpTopic
		{
			get { return _helpTopic; }
			set
			{
				// No change notification is raised, so a binding already showing the topic does
				// not refresh.
				if (value != _helpTopic)
					_helpTopic = value;
			}
		}

		#endregion
		#region methods

		/// <summary>
		/// Initializes the view model asynchronously
		/// </summary>
		/// <remarks>This should do any work needed in a background thread to keep the UI thread from blocking at showtime</remarks>
		public async System.Threading.Tasks.Task InitializeViewModelAsync()
		{
			SetupViewModel.SetBusy(true);
			try
			{
				// FromResult is already complete, so the rest of this method runs synchronously on
				// the caller's thread.
				await System.Threading.Tasks.Task.FromResult(0);
				// The page is marked initialized before the refresh, so handlers reacting to the
				// change notifications already see it as initialized.
				IsInitialized = true;

				// update all fields
				RaisePropertyChangedForAllProperties();
			}
			catch (Exception e)
			{
				// Exceptions are reported through the parent rather than rethrown, so the awaiting
				// caller sees the task complete normally.
				SetupViewModel.OnHandleException(e, SetupInfrastructureResources.IDS_LOAD_DATA_FAILED);
			}
			finally
			{
				// The busy state is always released, even after a failure reported through
				// OnHandleException.
				SetupViewModel.SetBusy(false);
			}
		}

		/// <summary>
		/// Formats the value for audit. 
		/// </summary>
		/// <param name="propertyname">The name of the property; a work billed or retainage held field</param>
		/// <param name="value">The value.</param>
		/// <returns>Tuple containing formatted strings (for audit) as (variable name, value) to the accounts display.</returns>
		public Tuple<string, string> FormatValueForAudit(string propertyname, object value)
		{
			// A null or empty name yields no audit entry.
			if (string.IsNullOrEmpty(propertyname))
				return null;

			// A null value, or a value that is not a double, is treated as 0 and so logs as an
			// empty string.
			var numValue = (value as double? ?? 0d);
			// Zero logs as empty, matching what the page displays. Other values use invariant
			// grouping with 2 decimals, so 1234567.891 gives "1,234,567.89".
			var strValue = AcctgMath.IsZero(numValue) ? String.Empty : numValue.ToString("#,###,###,##0.00", CultureInfo.InvariantCulture);

			// Names must match the public property names exactly; the comparison is
			// case-sensitive. Any other name returns null, so a new amount property needs a case
			// here to be audited.
			switch (propertyname)
			{
				case "JTDWorkBilled":
					return new Tuple<string, string>("Work Billed Job to date", strValue);

				case "YTDWorkBilled":
					return new Tuple<string, string>("Work Billed Year to date", strValue);

				case "QTDWorkBilled":
					return new Tuple<string, string>("Work Billed Quarter to date", strValue);

				case "MTDWorkBilled":
					return new Tuple<string, string>("Work Billed Month to date", strValue);

				case "LMWorkBilled":
					return new Tuple<string, string>("Work Billed Last month", strValue);

				case "NMWorkBilled":
					return new Tuple<string, string>("Work Billed Next month", strValue);

				case "JTDRetainageHeld":
					return new Tuple<string, string>("Retainage Held Job to date", strValue);

				case "YTDRetainageHeld":
					return new Tuple<string, string>("Retainage Held Year to date", strValue);

				case "QTDRetainageHeld":
					return new Tuple<string, string>("Retainage Held Quarter to date", strValue);

				case "MTDRetainageHeld":
					return new Tuple<string, string>("Retainage Held Month to date", strValue);

				case "LMRetainageHeld":
					return new Tuple<string, string>("Retainage Held Last month", strValue);

				case "NMRetainageHeld":
					return new Tuple<string, string>("Retainage Held Next month", strValue);

				default:
					return null;
			}
		}

		/// <summary>
		/// Supplies the audit field attributes.
		/// </summary>
		private void SetAuditFieldAttributes()
		{
			// Audit field are not modifiable if the user is not an application administrator
			if (!_setupViewModel.CurrentUserIsApplicationAdministrator)
				return;

			_isJTDWorkBilledModifiable = _auditActivityActive;
			_isYTDWorkBilledModifiable = _auditActivityActive;
			_isQTDWorkBilledModifiable = _auditActivityActive;
			_isMTDWorkBilledModifiable = _auditActivityActive;
			_isLMWorkBilledModifiable = _auditActivityActive;
			_isNMWorkBilledModifiable = _auditActivityActive;
			_isJTDRetainageHeldModifiable = _auditActivityActive;
			_isYTDRetainageHeldModifiable = _auditActivityActive;
			_isQTDRetainageHeldModifiable = _auditActivityActive;
			_isMTDRetainageHeldModifiable = _auditActivityActive;
			_isLMRetainageHeldModifiable = _auditActivityActive;
			_isNMRetainageHeldModifiable = _auditActivityActive;
		}

		#endregion


		#region private methods

		private void RaisePropertyChangedForAllProperties()
		{
			// ensures correct UI update if Model is changed
			RaisePropertyChanged("JTDWorkBilled");
			RaisePropertyChanged("YTDWorkBilled");
			RaisePropertyChanged("QTDWorkBilled");
			RaisePropertyChanged("MTDWorkBilled");
			RaisePropertyChanged("LMWorkBilled");
			RaisePropertyChanged("NMWorkBilled");
			RaisePropertyChanged("JTDRetainageHeld");
			RaisePropertyChanged("YTDRetainageHeld");
			RaisePropertyChanged("QTDRetainageHeld");
			RaisePropertyChanged("MTDRetainageHeld");
			RaisePropertyChanged("LMRetainageHeld");
			RaisePropertyChanged("NMRetainageHeld");
		}

		#endregion
	}
}
