namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	using System.Collections.Generic;
	using System.Globalization;
	using System.Windows.Forms;
	using Sage.ELNETIA.EstimatingInterface.Data;
	using Sage.ELNETIA.EstimatingInterface.Resources;

	/// <summary>
	/// The class <c>BaseValidationCheck</c> is an basic support class for
	/// entities that should validate items and addons data while exporting
	/// to (or importing from) a job.
	/// </summary>

	internal abstract class BaseValidationCheck
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BaseValidationCheck"/> class.
		/// </summary>
		/// <param name="dataAccessor">The data accessor.</param>
		/// <param name="parent">Must be a valid parent window for the message
		/// boxes it may show.</param>
		/// <param name="auditLog">The audit log.</param>

		public BaseValidationCheck(ValidationDataAccessor dataAccessor, Form parent, EstimatingPJAuditLog auditLog)
		{
			// Every derived check shares the same accessor, so all failures go into one
			// ValidationErrors table.
			m_validationDataAccessor = dataAccessor;
			m_parent = parent;
			m_auditLog = auditLog;
		}

		/// <summary>
		/// Human readable name for the implementation.
		/// </summary>
		/// <value>The name of the validation check.</value>

		public abstract string Name { get; }

		/// <summary>
		/// Gets the audit log.
		/// </summary>
		/// <value>The audit log.</value>

		public EstimatingPJAuditLog AuditLog
		{
			get
			{
				return m_auditLog;
			}
		}

		public Form Parent
		{
			get { return m_parent; }
		}

		/// <summary>
		/// Gets the validation map.
		/// </summary>
		/// <value>The validation map.</value>

		protected Dictionary<string, string> ValidationMap
		{
			get
			{
				return m_validationMap;
			}
		}

		/// <summary>
		/// Resets the internal state of the object.
		/// </summary>

		public void Reset()
		{
			// Clears the shared map before the derived reset, so an override of DoReset already
			// sees an empty map.
			m_validationMap.Clear();
			DoReset();
		}

		/// <summary>
		/// Gets the data accessor.
		/// </summary>
		/// <value>The validation data accessor.</value>

		protected internal ValidationDataAccessor DataAccessor
		{
			get
			{
				return m_validationDataAccessor;
			}
		}

		/// <summary>
		/// Performs a validation/correction version of the
		/// quality check on the values given.
		/// </summary>
		/// <param name="info">For item information.</param>
		/// <returns>A boolean value indicating success or failure.</returns>

		public bool Validate(BaseValidationInfo info)
		{
			// Any exception from a check is shown to the user, logged, and counted as a failure,
			// so validation goes on with the next check.
			try
			{
				return DoValidate(info);
			}
			catch (System.Exception ex)
			{
				string message = Strings.ErrorUnableToValidate + ":  " + ex.Message;

				MessageBox.Show(
					Parent,
					message,
					Strings.ImportMessageBoxTitle,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);

				string str =
					string.Format(
					CultureInfo.CurrentCulture,
					"*** Exception thrown within DoValidate [Msg='{0}']",
					ex.Message);

				AuditLog.AddAuditEntry(str);
			}
			return false;
		}
		/// <summary>
		/// A function to log the problem to the validation table adapter
		/// </summary>
		/// <param name="info">Has the Job Phase(Category)</param>
		/// <param name="jcCategory">Cost Code Category</param>
		/// <param name="jcPhase">Cost Code Phase</param>
		/// <param name="problem">Problem</param>
		/// <param name="resolution">Resolution</param>
		/// <returns>New row as log info</returns>
		public Data.ValidationDS.ValidationErrorRow LogFailure(BaseValidationInfo info, string jcCategory, string jcPhase, string problem, string resolution)
		{
			Data.ValidationDS.ValidationErrorRow validationError =
				DataAccessor.ValidationErrors.NewValidationErrorRow();

			// Both columns read as not applicable unless a phase or category is passed in, as it
			// is for the unit check but not for the extra length check.
			validationError.Phase_Item = Strings.NotApplicable;
			validationError.CostCode_Category = Strings.NotApplicable;

			validationError.Problem = problem;
			validationError.Resolution = resolution;

			string extra = Strings.NotApplicable;

			// The extra appears only in the audit entry, not in the report row.
			if (!string.IsNullOrEmpty(info.JCExtra))
			{
				extra = info.JCExtra;
			}

			if (!string.IsNullOrEmpty(jcCategory) ||
				!string.IsNullOrEmpty(jcPhase))
			{
				// Prints the phase with the category in brackets, for example "01-100 [L]"; an
				// empty category is shown as not applicable.
				validationError.CostCode_Category =
					string.Format(
					CultureInfo.CurrentCulture,
					"{0} [{1}]",
					info.JobCostPhase,
					(info.JobCostCategory.Length == 0) ?
						Strings.NotApplicable : info.JobCostCategory);

				if (info is ItemValidationInfo)
				{
					ItemValidationInfo itemInfo =
						info as ItemValidationInfo;

					validationError.Phase_Item =
						string.Format(
						CultureInfo.CurrentCulture,
						"{0} {1}",
						itemInfo.Item.PhaseCode.Trim(),
						itemInfo.Item.ItemCode.Trim());
				}
			}

			AuditLog.AddAuditEntry(
				string.Format(
				CultureInfo.CurrentCulture,
				"LogFailure called with args: '{0}', '{1}', '{2}', '{3}', '{4}'",
				extra,
				validationError.Phase_Item,
				validationError.CostCode_Category,
				validationError.Problem,
				validationError.Resolution));

			// The row is added to the shared table here, so the caller does not need to add the
			// returned row.
			DataAccessor.ValidationErrors.AddValidationErrorRow(validationError);

			return validationError;
		}

		/// <summary>
		/// Override to implement reseting for the validation check.
		/// </summary>

		protected virtual void DoReset()
		{
		}

		/// <summary>
		/// Performs an actual item validation check.
		/// </summary>
		/// <param name="info">For item information data.</param>
		/// <returns>The boolean value indicating whether this validation
		/// succedeed or not.</returns>

		protected abstract bool DoValidate(BaseValidationInfo info);

		Sage.ELNETIA.EstimatingInterface.Data.ValidationDataAccessor m_validationDataAccessor;
		protected Dictionary<string, string> m_validationMap = new Dictionary<string, string>();
		protected Form m_parent;
		protected EstimatingPJAuditLog m_auditLog;
	}
}
