using System.Windows.Forms;
using Sage.ELNETIA.EstimatingInterface.Data;
using Sage.ELNETIA.EstimatingInterface.Resources;

namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	/// <summary>
	/// This class implements a validation check that tests to see if a cost code specified in a take-off 
	/// exists in the standards database or job. If it doesn't the user is prompted whether or not to
	/// continue with the export.
	/// </summary>
	internal class InvalidCostCodeCheck : BaseValidationCheck
	{
		#region Public Methods

		/// <summary>
		/// InvalidCostCodeCheck constructor.
		/// </summary>
		/// <param name="entities">An instance of a Sage.Estimating.Data class.</param>
		/// <param name="parent">The parent dialog box for any user interaction.</param>
		/// <param name="auditLog">Log reference.</param>
		public InvalidCostCodeCheck(ValidationDataAccessor entities, Form parent, EstimatingPJAuditLog auditLog) : base(
			entities, parent, auditLog)
		{
		}

		/// <summary>
		/// The standard cost code row has numbered category columns SPCAT1..SPCAT12 paired with
		/// SPUD1..SPUD12.
		/// </summary>
		private const int m_maxNumJCCategories = 12;

		#endregion

		#region Public Properties

		///<summary>
		/// Name of the check.
		///</summary>
		public override string Name => Strings.InvalidCostCodeCheckName;

		#endregion

		#region Public Methods

		///<summary>
		/// This method implements the check to find out if the given cost code exists in the standards database or
		/// has been added for the job. If it doesn't, then the user is asked to take corrective action.
		///</summary>
		/// <param name="info">A BaseValidationInfo describing the information associated with a take-off item.</param>
		/// <returns>True if the item passes the check; false otherwise.</returns>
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
					if (!interactUser(info))
						result = false;
			}
			return result;
		}

		private bool validateCostCode(BaseValidationInfo info)
		{
			string jcPhase = info.JobCostPhase;
			// ignore if the cost code is empty
			if (string.IsNullOrEmpty(jcPhase))
			{
				return true;
			}

			// Ignore cost codes that have no amount...
			if (info.CategoryAmount == 0 && info.CategoryQuantity == 0)
			{
				AuditLog.AddAuditEntry("InvalidCostCodeCheck::validateCostCode no amount defined");
				return true;
			}

			// Look in cached results to see if it is okay...
			if (ValidationMap.ContainsKey(jcPhase))
			{
				// A remembered replacement is substituted without being validated again.
				info.JobCostPhase = ValidationMap[jcPhase];
				return true;
			}

			if (DataAccessor.CostCodeExists(info.JCExtra, jcPhase))
				return true;

			// The cost code doesn't already exist, so check to see if it exists in the job category std tables.
			if (DataAccessor.StdCostCodeExists(jcPhase))
			{
				// It does exist as a standard, so add an entry for the job cost code
				ValidationDS.JCM_MASTER_STANDARD_COST_CODERow stdRow = DataAccessor.FindStdCostCode(jcPhase);
				// A cost code found only in the standards is copied into the job with status 1 and
				// the cost account of the job's group.
				ValidationDS.JCM_MASTER_COST_CODERow jcRow = DataAccessor.JCCostCodeTable.NewJCM_MASTER_COST_CODERow();
				jcRow.PJOB = DataAccessor.JCJobId;
				jcRow.PEXTRA = info.JCExtra;
				jcRow.PHASE = jcPhase;
				jcRow.PDESC = stdRow.SPDESC;
				jcRow.PGPHASE = stdRow.SPGPHAS;
				jcRow.PCTYPE = stdRow.SPCTYPE;
				jcRow.POVRHT = stdRow.SPOVRHT;
				jcRow.PPUDESC = stdRow.SPUDESC;
				jcRow.PUDESC = stdRow.SPCUDSC;
				jcRow.PSNDBL = stdRow.SPSNDBL;
				jcRow.PUEWSL = stdRow.SPUEWSL;
				jcRow.PTAXEX = stdRow.SPTAXEX;
				jcRow.PSTATUS = 1;

				switch (DataAccessor.JCCostAccount)
				{
					case CostAccount.GroupA:
						jcRow.PCSTACC = stdRow.SPCACCA;
						break;
					case CostAccount.GroupB:
						jcRow.PCSTACC = stdRow.SPCACCB;
						break;
					case CostAccount.GroupC:
						jcRow.PCSTACC = stdRow.SPCACCC;
						break;
				}

				// Add category codes to the job category table too.
				// Adds all category fields available in the standard cost code table because
				// there isn't a foreign key on (JCM_MASTER_COST_CODE.PEXTRA/PPHASE) 
				// to (JCM_MASTER_CATEGORY.CEXTRA/CPHASE).
				string catField;
				string udescField;

				// Each non-empty standard category that exists as a standard and not yet in the
				// job is added, and a non-empty SPUDn then overrides its unit description.
				for (int i = 0; i < m_maxNumJCCategories; i++)
				{
					catField = $"SPCAT{i + 1}";
					udescField = $"SPUD{i + 1}";
					string category = stdRow[catField] as string;
					if (!string.IsNullOrEmpty(category))
					{
						string categoryDesc = stdRow[udescField] as string;
						if (DataAccessor.StdCategoryExists(category) &&
						    !DataAccessor.CategoryExists(info.JCExtra, jcPhase, category))
						{
							ValidationDS.JCM_MASTER_CATEGORYRow newRow =
								InvalidCategoryCheck.AddCategoryToJob(this, info.JCExtra, category, jcPhase);
							if (newRow != null && !string.IsNullOrEmpty(categoryDesc))
								newRow.CUDESC = categoryDesc;
						}
					}
				}

				// The cost code row is added after its categories, and the method reports success
				// even if none of them were added.
				DataAccessor.JCCostCodeTable.AddJCM_MASTER_COST_CODERow(jcRow);
				return true;
			}
			return false;
		}

		private bool interactUser(BaseValidationInfo info)
		{
			PJEstimateValidator.ShowValidationErrorDlg(true);

			string lastCostCode = info.JobCostPhase;

			if (PJEstimateValidator.CurrentValidationMode == ValidationMode.Fix)
			{
				// Give user a chance to correct the cost code...
				FixCostCodeCategory dlg;
				DialogResult dialogResult;
				do
				{
					dlg = new FixCostCodeCategory(DialogType.CostCode, DataAccessor, info.JobCostPhase, info);
					dialogResult = dlg.ShowDialog(Parent);
					if (dialogResult != DialogResult.OK)
						break;
					info.JobCostPhase = dlg.NewValue;
					// The new phase is also written straight to the underlying item or add-on
					// record.
					if (info is ItemValidationInfo itemInfo)
						itemInfo.Item.Categories[itemInfo.JobCostIndex].JobCostPhase = info.JobCostPhase;
					else if (info is AddonValidationInfo addonInfo)
						addonInfo.Addon.JobCostPhase = info.JobCostPhase;
				} while (!validateCostCode(info)); // Indicates user hasn't corrected the problem

				if (dialogResult == DialogResult.OK)
				{
					if (dlg.ReplaceAllInstances)
					{
						ValidationMap.Add(lastCostCode, dlg.NewValue);
					}

					return true;
				}

				AuditLog.AddAuditEntry(
					"InvalidCostCodeCheck::interactUser user cancelled out of dialog.");
			}

			// On failure the phase is restored before logging, so the message names the original
			// code.
			info.JobCostPhase = lastCostCode;
			LogFailure(info, info.JobCostCategory, info.JobCostPhase,
				string.Format(Strings.InvalidCostCodeCheckProblem, info.JobCostPhase),
				Strings.InvalidCostCodeCheckResolution);

			// If we aren't able to fix the problem, then just return false... 
			return false;
		}

		#endregion
	}
}
