namespace Sage.ELNETIA.EstimatingInterface.Validation.Checks
{
	using System.Globalization;
	using System.Windows.Forms;
	using Sage.ELNETIA.EstimatingInterface.Data;
	using Sage.ELNETIA.EstimatingInterface.Resources;

	/// <summary>
	/// The class <c>CategoryUnitDescriptionCheck</c> is responsible
	/// to check if the items can be exported by checking the
	/// categories unit and the scope assigned to it.
	/// </summary>

	internal class CategoryUnitDescriptionCheck : BaseValidationCheck
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CategoryUnitDescriptionCheck"/> class.
		/// </summary>
		/// <param name="entities">The validation data accessor.</param>
		/// <param name="parent">Must be a valid parent window for the message
		/// boxes it may show.</param>
		/// <param name="auditLog">The audit log object.</param>

		public CategoryUnitDescriptionCheck(ValidationDataAccessor entities, Form parent, EstimatingPJAuditLog auditLog)
			: base(entities, parent, auditLog)
		{
		}

		/// <summary>
		/// Human readable name for the implementation.
		/// </summary>
		/// <value>The name of the validation check.</value>

		public override string Name
		{
			get { return Strings.CategoryUnitDescriptionCheckName; }
		}

		/// <summary>
		/// Validates an item.
		/// </summary>
		/// <param name="info">Item information.</param>
		/// <returns>true if the item can be validated otherwise false.</returns>

		protected override bool DoValidate(BaseValidationInfo info)
		{
			// Only items are checked; an add-on always passes.
			string unit = string.Empty;
			bool retVal = true;

			if (info is ItemValidationInfo)
			{
				EstItem item = (info as ItemValidationInfo).Item;
				double qty = 0.0;

				for (int i = 0; i < item.Categories.Count; i++)
				{
					if (PJEstimateValidator.ShouldStopProcess)
					{
						// Breaks out and return false to user
						retVal = false;
						break;
					}

					// The current category index is stored on the info object before the unit
					// check reads the phase and category through it.
					info.JobCostIndex = i;
					EstItemCategory category = item.Categories[i];

					AuditLog.AddAuditEntry(
						string.Format(
						CultureInfo.CurrentCulture,
						"CategoryUnitDescriptionCheck::DoValidate checking category '{0}'",
						category.Description.ToString()));

					qty = 0.0;

					// Any code other than O, T or N keeps the unit from the previous category, and
					// qty stays 0 so no check is made.
					if (category.UnitToJobCost == "O") // Order unit and quantity
					{
						AuditLog.AddAuditEntry(Strings.AuditItemOrderQty);
						unit = category.OrderUnit;
						qty = category.OrderQuantity;
					}
					else if (category.UnitToJobCost == "T") // Takeoff unit and quantity
					{
						AuditLog.AddAuditEntry(Strings.AuditItemTakeoffQty);
						unit = item.TakeoffUnit;
						qty = item.TakeoffQuantity;
					}
					else if (category.UnitToJobCost == "N") // No quantity
					{
						qty = 0.0;
						AuditLog.AddAuditEntry(Strings.AuditItemNoQty);
						// Default always works
						continue;
					}

					// A quantity of zero needs no unit, so it always passes.
					if (qty != 0.0)
					{
						// Validate the unit
						if (!validateUnit(info, unit))
						{
							// If it fails validation, do NOT add the item
							retVal = false;
						}
					}
					else
					{
						AuditLog.AddAuditEntry(
							"CategoryUnitDescriptionCheck::DoValidate - No quantity");
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Validates the unit.
		/// </summary>
		/// <param name="info">The item information.</param>
		/// <param name="unit">The unit of measure.</param>
		/// <returns>true if the unit validate otherwise false</returns>
		private bool validateUnit(BaseValidationInfo info, string unit)
		{
			AuditLog.AddAuditEntry(
				string.Format(
				CultureInfo.CurrentCulture,
				"CategoryUnitDescriptionCheck::validateUnit testing unit='{0}'",
				unit));

			string jobCostUnit =
				DataAccessor.FindCategoryUnitDescription(
				info.JCExtra, info.JobCostPhase, info.JobCostCategory);

			// When the job has no unit yet for this category, any unit is accepted.
			if (!string.IsNullOrEmpty(jobCostUnit))
			{
				// Case-insensitive, so "EA" and "ea" count as the same unit.
				if (string.Compare(jobCostUnit, unit, true, CultureInfo.CurrentCulture) == 0)
				{
					AuditLog.AddAuditEntry(
						"CategoryUnitDescriptionCheck::validateUnit " +
						"found the unit in the job table and it matched " +
						"the item's.");
					return true;
				}
				else
				{
					AuditLog.AddAuditEntry(
						"CategoryUnitDescriptionCheck::validateUnit " +
						"found the unit in the job table but it did not " +
						"match the item's.");

					string problem = string.Format(CultureInfo.CurrentCulture,
						Strings.CategoryUnitDescriptionCheckProblem,
						unit, jobCostUnit);

					LogFailure(
						info,
						info.JobCostCategory,
						info.JobCostPhase,
						problem,
						Strings.CategoryUnitDescriptionCheckResolution);
				}
			}
			else
			{
				AuditLog.AddAuditEntry("CategoryUnitDescriptionCheck::validateUnit found no unit in the " +
					"job table and so it is a match.");
				// Then there is no unit yet assigned to this category
				// Let it be added.
				return true;
			}

			// A unit mismatch is treated as not fixable, so the user is asked whether to stop the
			// whole process.
			PJEstimateValidator.ShowValidationErrorDlg(false);

			return false;
		}
	}
}
