/*
 * Fails with InvalidPricingMethod, reporting the raw Pricing_Method value, when that value is not
 * defined in PJDChangeRequestPricingMethod, and otherwise returns null.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
	public class ValidationRulePricingMethod : ValidationRule
	{
		private readonly PJDCRPricingGridLineDTO _item;

		public ValidationRulePricingMethod(PJDCRPricingGridLineDTO item)
		{
			_item = item;
		}

		public override ValidationResult Validate()
		{
			if (!typeof(PJDChangeRequestPricingMethod).HasElement(_item.Pricing_Method))
			{
				return FailValidation(ValidationMessages.InvalidPricingMethod, _item.Pricing_Method);
			}

			return null;
		}
	}

}
