namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	using System.Globalization;
	using System.Windows.Forms;
	using Sage.ELNETIA.EstimatingInterface.Data;
	using Sage.ELNETIA.EstimatingInterface.Resources;
	/// <summary>
	/// The class <c>ExtraLengthCheck</c> performs a check in order
	/// to verify if the extra has more than the maximum number of
	/// chacaracters (10) allowed. If an extra has more than 10 characters
	/// this check truncates the string to be attributed to a new
	/// extra number on the job running.
	/// </summary>

	internal class ExtraLengthCheck : BaseValidationCheck
	{
		/// <summary>
		/// An extra longer than this many characters is shortened by truncation, a value stored in
		/// the map, or a value the user enters.
		/// </summary>
		private const int m_maxLength = 10;

		private bool m_autoTruncate;

		/// <summary>
		/// Initializes a new instance of the <see cref="ExtraLengthCheck"/> class.
		/// </summary>
		/// <param name="entities">The validation data accessor.</param>
		/// <param name="parent">Must be a valid parent window for the message
		/// boxes it may show.</param>
		/// <param name="auditLog">The audit log object.</param>

		public ExtraLengthCheck(ValidationDataAccessor entities, Form parent, EstimatingPJAuditLog auditLog)
			: base(entities, parent, auditLog)
		{
		}

		/// <summary>
		/// Human readable name for the implementation.
		/// </summary>
		/// <value>The name of the validation check.</value>

		public override string Name
		{
			get { return Strings.ExtraLengthCheckName; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether [automatic truncate].
		/// </summary>
		/// <value>
		///   <c>true</c> if [automatic truncate]; otherwise, <c>false</c>.
		///   </value>

		public bool AutoTruncate
		{
			get
			{
				return m_autoTruncate;
			}
			set
			{
				m_autoTruncate = value;
			}
		}

		/// <summary>
		/// Validates an item.
		/// </summary>
		/// <param name="info">Item information.</param>
		/// <returns>true if the item can be validated otherwise false.</returns>

		protected override bool DoValidate(BaseValidationInfo info)
		{
			if (info is ItemValidationInfo)
			{
				return validateExtra(info);
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Validates the <c>jcextra</c> value. If the validation fails,
		/// due to the length of jc extra, it calls the
		/// <c>InteractUser</c> method.
		/// </summary>
		/// <param name="info">Item information.</param>
		/// <returns>true if the validation succeeds or false and the gridview
		/// is updated.</returns>

		private bool validateExtra(BaseValidationInfo info)
		{
			ItemValidationInfo itemInfo = info as ItemValidationInfo;

			if (itemInfo == null)
			{
				return true;
			}

			string jcExtra = itemInfo.JCExtra;

			AuditLog.AddAuditEntry(
				string.Format(
				CultureInfo.CurrentCulture,
				"ExtraLengthCheck::validateExtra testing Extra='{0}'",
				jcExtra));

			if (!string.IsNullOrEmpty(jcExtra) &&
				jcExtra.Length > m_maxLength)
			{

				// Each long original extra is resolved once; later items with the same extra reuse
				// the earlier answer without asking again.
				if (ValidationMap.ContainsKey(jcExtra))
				{
					jcExtra = ValidationMap[jcExtra];
					itemInfo.JCExtra = jcExtra;
					AuditLog.AddAuditEntry(
						string.Format(
						CultureInfo.CurrentCulture,
						"ExtraLengthCheck::validateExtra " +
						"found value in map = '{0}'",
						jcExtra));

				}
				else
				{
					if (AutoTruncate)
					{
						// The length is always above the limit at this point, so the extra is cut
						// to its first 10 characters.
						if (itemInfo != null && jcExtra.Length >= m_maxLength)
						{
							itemInfo.JCExtra = jcExtra.Substring(0, m_maxLength);
						}
					}
					else
					{
						if (!interactUser(info))
						{
							return false;
						}
					}

					AuditLog.AddAuditEntry(
						string.Format(
						CultureInfo.CurrentCulture,
						"ExtraLengthCheck::validateExtra " +
						"corrected value [Original='{0}', New='{1}'",
						info.OriginalJCExtra,
						info.JCExtra));

					// Keyed by the original extra, while the lookup above uses the current extra;
					// these match only when JCExtra has not been changed since it was first set.
					ValidationMap.Add(info.OriginalJCExtra, info.JCExtra);
				}
				// There had to be a change in the extra value
				info.ForceDidChange(true);
			}

			// Any extra not yet in the job, including a short one that was never changed, is added
			// to the extras table with a default description.
			if (!string.IsNullOrEmpty(info.JCExtra) &&
				!DataAccessor.ExtraExists(info.JCExtra))
			{
				AuditLog.AddAuditEntry(
						string.Format(
						CultureInfo.CurrentCulture,
						"ExtraLengthCheck::validateExtra Extra value " +
						"'{0}' does not exist in table. Going to add it.",
						info.JCExtra));

				DataAccessor.JCExtrasTable.AddJCM_MASTER_EXTRARow(
					DataAccessor.JCJobId,
					info.JCExtra,
					Strings.NewExtraDescription,
					1);
			}

			return true;
		}
		/// <summary>
		/// Prompts the user for feedback.
		/// </summary>
		/// <param name="info">Item information.</param>
		/// <returns>true if the current extra value is attributed to a new
		/// extra value by the user or false if the user cancels the operation.
		/// </returns>

		private bool interactUser(BaseValidationInfo info)
		{
			// Can switch the mode to ReportOnly, which is why the mode is read again right after.
			PJEstimateValidator.ShowValidationErrorDlg(true);

			if (PJEstimateValidator.CurrentValidationMode == ValidationMode.Fix)
			{
				FixExtra dlg = new FixExtra(info.JCExtra);

				if (DialogResult.OK == dlg.ShowDialog(Parent))
				{
					info.JCExtra = dlg.Extra;
					return true;
				}
			}

			// This runs when the user cancels the fix dialog or when the mode is report-only;
			// nothing is added to the map, so the same extra fails again later.
			LogFailure(info,
				"",
				"",
				string.Format(
				CultureInfo.CurrentCulture,
				Strings.ExtraLengthCheckProblem,
				info.JCExtra),
				Strings.ExtraLengthCheckResolution);

			return false;
		}
	}
}
