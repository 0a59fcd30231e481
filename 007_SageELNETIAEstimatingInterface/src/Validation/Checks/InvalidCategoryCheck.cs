using System.Windows.Forms;
using Sage.ELNETIA.EstimatingInterface.Data;
using Sage.ELNETIA.EstimatingInterface.Resources;

namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	///<summary>
	/// This class implements a validation check that tests to see if a category specified in a take-off
	/// exists in the job cost standards category table. If it does not exist, the user is prompted whether to
	/// continue with the export.
	///</summary>
	internal class InvalidCategoryCheck : BaseValidationCheck
	{
		#region Public Methods

		/// <summary>
		/// InvalidCategoryCheck constructor.
		/// </summary>
		/// <param name="entities">An instance of a Sage.Estimating.Data class.</param>
		/// <param name="parent">The parent dialog box for any user interaction.</param>
		/// <param name="auditLog">Log reference.</param>
		public InvalidCategoryCheck(ValidationDataAccessor entities, Form parent, EstimatingPJAuditLog auditLog) : base(
			entities, parent, auditLog)
		{
		}

		#endregion

		#region Public Properties

		///<summary>
		/// Name of the check.
		///</summary>
		public override string Name => Strings.InvalidCategoryCheckName;

		#endregion

		#region Public Methods

		///<summary>
		/// This method implements the check to find out if the given category exists in the job cost standards category
		/// table. If it doesn't exist, then the user is asked to take corrective action.
		///</summary>
		/// <param name="info">A BaseValidationInfo describing the information associated with a take-off item.</param>
		/// <returns>True if the item passes the check; false otherwise.</returns>
		protected override bool DoValidate(BaseValidationInfo info)
		{
			bool result = true;
			// Each category of the item is checked in turn with JobCostIndex pointing at it, and
			// one failure does not stop the remaining categories.
			for (int index = 0; index < info.JobCostIndexCount; index++)
			{
				// A stop request marks the whole item as failed and skips the categories not yet
				// checked.
				if (PJEstimateValidator.ShouldStopProcess)
				{
					result = false;
					break;
				}

				info.JobCostIndex = index;
				if (!validateCategory(info))
					if (!interactUser(info))
						result = false;
			}
			return result;
		}


		private bool validateCategory(BaseValidationInfo info)
		{
			string jcPhase = info.JobCostPhase;
			string jcCategory = info.JobCostCategory;
			AuditLog.AddAuditEntry(
				$"InvalidCategoryCheck::validateCategory testing [JCPhase='{jcPhase}', JCCategory='{jcCategory}']");

			// Ignore blank cost category
			if (string.IsNullOrEmpty(jcCategory))
			{
				return true;
			}


			// Categories with neither an amount nor a quantity are not exported, so their category
			// is accepted unchecked.
			if (info.CategoryAmount == 0 && info.CategoryQuantity == 0)
			{
				AuditLog.AddAuditEntry("InvalidCategoryCheck::validateCategory no amount defined");
				return true;
			}


			// Look in cached results to see if it is okay...
			if (ValidationMap.ContainsKey(jcCategory))
			{
				AuditLog.AddAuditEntry(
					$"InvalidCategoryCheck::validateCategory already defined in map.");
				
				// A replacement chosen earlier with "replace all" is applied silently to every
				// later use of the same category.
				info.JobCostCategory = ValidationMap[jcCategory];
				return true;
			}

			if (DataAccessor.CategoryExists(info.JCExtra, jcPhase, jcCategory))
			{
				AuditLog.AddAuditEntry(
					$"InvalidCategoryCheck::validateCategory category already exists.");
				return true;
			}

			// When the category is missing from the job, it passes only if a company standard
			// exists to copy into the job.
			return AddCategoryToJob(this, info.JCExtra, jcCategory, jcPhase) != null;
		}


		private bool interactUser(BaseValidationInfo info)
		{
			PJEstimateValidator.ShowValidationErrorDlg(true);

			// The original value is saved so it can be restored on cancel and used as the key for
			// "replace all".
			string lastJobCostCategory = info.JobCostCategory;

			if (PJEstimateValidator.CurrentValidationMode == ValidationMode.Fix)
			{
				AuditLog.AddAuditEntry(
					"InvalidCategoryCheck::interactUser user is asked to fix the category.");

				// Give user a chance to correct the category...
				FixCostCodeCategory dlg;
				DialogResult dialogResult;
				// The dialog is shown again until the entered value passes validation or the user
				// cancels.
				do
				{
					dlg = new FixCostCodeCategory(DialogType.Category, DataAccessor, lastJobCostCategory, info);
					dialogResult = dlg.ShowDialog(Parent);
					if (dialogResult != DialogResult.OK)
						break;

					info.JobCostCategory = dlg.NewValue;
				} while (!validateCategory(info)); // Indicates user hasn't corrected the problem

				if (dialogResult == DialogResult.OK)
				{
					AuditLog.AddAuditEntry(
						"InvalidCategoryCheck::interactUser user fixed the category problem.");
					if (dlg.ReplaceAllInstances)
					{
						// Dictionary.Add throws if this key is already in the map.
						ValidationMap.Add(lastJobCostCategory, dlg.NewValue);
					}

					return true;
				}

				AuditLog.AddAuditEntry(
					"InvalidCategoryCheck::interactUser user cancelled out of dialog.");
			}
			else
			{
				AuditLog.AddAuditEntry(
					"InvalidCategoryCheck::interactUser user is NOT asked to fix the category.");
			}

			// On failure the category is put back to its original value before it is logged.
			info.JobCostCategory = lastJobCostCategory;
			LogFailure(info,
				info.JobCostCategory,
				info.JobCostPhase,
				string.Format(Strings.InvalidCategoryCheckProblem, lastJobCostCategory),
				Strings.InvalidCategoryCheckResolution);

			// If we aren't able to fix the problem, then just return false... 
			return false;
		}

		///<summary>
		/// This method adds a category to the job specific category table, only if the category 
		/// exists in the standards category table.
		///</summary>
		/// <param name="check">Which check is calling this method.</param>
		/// <param name="jcExtra">Job extra.</param>
		/// <param name="jcCategory">The job cost category.</param>
		/// <param name="jcPhase">The job cost phase.</param>
		internal static ValidationDS.JCM_MASTER_CATEGORYRow AddCategoryToJob(BaseValidationCheck check, string jcExtra,
			string jcCategory, string jcPhase)
		{
			ValidationDS.JCM_MASTER_CATEGORYRow row = null;

			if (check.DataAccessor.StdCategoryExists(jcCategory))
			{
				check.AuditLog.AddAuditEntry(
					$"AddCategoryToJob standard category '{jcCategory}' found. Going to copy the standard data into the job specific one.");

				// The standard category exists...so copy the data into the job specific category...
				ValidationDS.JCM_MASTER_STANDARD_CATEGORYRow stdCategory = check.DataAccessor.FindStdCategory(jcCategory);
				// The new job row takes its code, description, type and tax flag from the standard
				// and is created with status 1.
				row = check.DataAccessor.JCCatTable.NewJCM_MASTER_CATEGORYRow();
				row.CJOB = check.DataAccessor.JCJobId;
				row.CEXTRA = jcExtra;
				row.CPHASE = jcPhase;
				row.CAT = stdCategory.SCAT;
				row.CDESC = stdCategory.SCDESC;
				row.CCTYPE = stdCategory.SCCTYPE;
				row.CUDESC = stdCategory.SCUDESC;
				row.CTAXEX = stdCategory.SCTAXEX;
				row.CSTATUS = 1;
				// The cost account comes from the standard's column for the job's account group,
				// and any other group leaves CCSTACC unset.
				switch (check.DataAccessor.JCCostAccount)
				{
					case CostAccount.GroupA:
						row.CCSTACC = stdCategory.SCCACCA;
						break;
					case CostAccount.GroupB:
						row.CCSTACC = stdCategory.SCCACCB;
						break;
					case CostAccount.GroupC:
						row.CCSTACC = stdCategory.SCCACCC;
						break;
				}

				// The row is only added to the in-memory table here, and it is returned so callers
				// can adjust it further.
				check.DataAccessor.JCCatTable.AddJCM_MASTER_CATEGORYRow(row);
				return row;
			}
			check.AuditLog.AddAuditEntry(
				$"AddCategoryToJob standard category '{jcCategory}' not found.");
			return null;
		}

		#endregion
	}
}
