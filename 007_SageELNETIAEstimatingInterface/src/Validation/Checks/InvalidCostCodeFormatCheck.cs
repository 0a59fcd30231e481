using System.Windows.Forms;
using Sage.Business.ELNETIA;
using Sage.ELNETIA.EstimatingInterface.Data;
using Sage.ELNETIA.EstimatingInterface.Resources;

namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	/// <summary>
	/// This class implements a validation check that tests to see if a cost code specified in a take-off
	/// has the correct format (based on the current job cost mask). If it doesn't the user is prompted
	/// whether or not to continue with the export.
	/// </summary>
	internal class InvalidCostCodeFormatCheck : BaseValidationCheck
	{
		private FormattingService m_formattingService = new FormattingService();

		#region Public Methods

		/// <summary>
		/// InvalidCostCodeFormatCheck constructor.
		/// </summary>
		/// <param name="entities">An instance of a Sage.Estimating.Data class.</param>
		/// <param name="parent">The parent dialog box for any user interaction.</param>
		/// <param name="auditLog">Log reference.</param>
		public InvalidCostCodeFormatCheck(ValidationDataAccessor entities, Form parent, EstimatingPJAuditLog auditLog) :
			base(entities, parent, auditLog)
		{
		}

		#endregion

		#region Public Properties

		///<summary>
		/// Name of the check.
		///</summary>
		public override string Name => Strings.InvalidCostCodeFormatCheckName;

		#endregion

		#region Public Methods

		///<summary>
		/// This method implements the check to find out if the cost code's format is correct other than its length, which
		/// was taken care of by InvalidCostCodeLengthCheck class. If it it's incorrect, 
		/// then assist the user in correcting it.
		///</summary>
		/// <param name="info">A BaseValidationInfo describing the information associated with a take-off item.</param>
		/// <returns>True if the cost code exports okay; false otherwise.</returns>
		protected override bool DoValidate(BaseValidationInfo info)
		{
			bool result = true;
			for (int index = 0; index < info.JobCostIndexCount; index++)
			{
				if (PJEstimateValidator.ShouldStopProcess)
				{
					result = false;
					break;
				}

				info.JobCostIndex = index;
				if (!validateCostCode(info))
				{
					if (!interactUser(info))
					{
						result = false;
					}
				}
			}

			return result;
		}

		private bool validateCostCode(BaseValidationInfo info)
		{
			bool result;

			// Back up if the cost code is null or empty
			if (!string.IsNullOrEmpty(info.JobCostPhase))
			{
				// Back up if there is no amount in the take-off item
				if (info.CategoryAmount != 0 || info.CategoryQuantity != 0)
				{
					// The code passes only when formatting it with the phase mask returns it
					// unchanged, with a case-sensitive comparison; any exception from the
					// formatter counts as a failure.
					try
					{
						result = string.Compare(
							m_formattingService.FormatText((int) MaskType.PJCostCode, (int) MaskSegment.Phase,
								info.JobCostPhase), info.JobCostPhase, ignoreCase: false) == 0;
					}
					catch
					{
						result = false;
					}
				}
				else
				{
					return true;
				}
			}
			else
			{
				return true;
			}

			return result;
		}

		private bool interactUser(BaseValidationInfo info)
		{
			PJEstimateValidator.ShowValidationErrorDlg(true);


			if (PJEstimateValidator.CurrentValidationMode == ValidationMode.Fix)
			{
				AuditLog.AddAuditEntry(
					"InvalidCostCodeFormatCheck::interactUser user is asked to fix the format.");

				// Give user a chance to correct the bad exported item...
				FixCostCodeCategory dlg;
				string lastCostCode = info.JobCostPhase;
				DialogResult dialogResult;
				do
				{
					// lastCostCode keeps the original code, so the "replace all" key is the code
					// found in the take-off item, even after a retry.
					dlg = new FixCostCodeCategory(DialogType.CostCode, DataAccessor, info.JobCostPhase, info);
					dialogResult = dlg.ShowDialog(Parent);
					if (dialogResult != DialogResult.OK)
						break;

					info.JobCostPhase = dlg.NewValue;
				} while (!validateCostCode(info)); // Indicates user hasn't corrected the problem

				if (dialogResult == DialogResult.OK)
				{
					AuditLog.AddAuditEntry(
						"InvalidCostCodeFormatCheck::interactUser user fixed the format problem.");
					if (dlg.ReplaceAllInstances)
					{
						ValidationMap.Add(lastCostCode, dlg.NewValue);
					}

					return true;
				}

				AuditLog.AddAuditEntry(
					"InvalidCostCodeFormatCheck::interactUser user cancelled out of dialog.");
			}

			// If we aren't able to fix the problem, then just return false...
			LogFailure(info, info.JobCostCategory, info.JobCostPhase,
				string.Format(Strings.InvalidCostCodeFormatCheckProblem, info.JobCostPhase),
				Strings.InvalidCostCodeFormatCheckResolution);
			return false;
		}

		#endregion
	}
}
