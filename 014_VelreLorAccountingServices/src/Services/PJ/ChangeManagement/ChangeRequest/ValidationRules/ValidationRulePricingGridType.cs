/*
 * Validates a grid line's Type against the defined PJChangeRequestDetailType values and returns
 * null when it passes.
 */
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
	public class ValidationRulePricingGridType : ValidationRule
	{
		private readonly PJDCRPricingGridLineDTO _request;

		public ValidationRulePricingGridType(PJDCRPricingGridLineDTO request)
		{
			_request = request;
		}

		public override ValidationResult Validate()
		{
			// Besides undefined values, an ExistingDetailLine type fails when it is paired with
			// LumpSum pricing; the same type with any other pricing method passes this rule.
			if (!typeof(PJChangeRequestDetailType).HasElement(_request.Type) || (_request.Type == (short)PJChangeRequestDetailType.ExistingDetailLine && _request.Pricing_Method == (short)PJDChangeRequestPricingMethod.LumpSum))
			{
				return FailValidation(ValidationMessages.InvalidPricingGridLineType, _request.Type);
			}
			return null;
		}
	}
}
