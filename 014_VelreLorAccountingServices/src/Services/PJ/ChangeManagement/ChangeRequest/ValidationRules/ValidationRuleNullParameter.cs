/*
 * Fails with the NullInvalid message, formatted with the parameter type's short name, when the
 * wrapped item is null, and otherwise returns null.
 */
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
	public class ValidationRuleNullParameter<TParameter> : ValidationRule
	{
		private readonly TParameter _item;

		public ValidationRuleNullParameter(TParameter item)
		{
			_item = item;
		}

		public override ValidationResult Validate()
		{
			// The name comes from typeof(TParameter), so a null PJDCRHeader is reported as
			// "PJDCRHeader", not as the field or argument name.
			return _item == null ? 
				FailValidation(ValidationMessages.NullInvalid, typeof(TParameter).Name) 
				: null;
		}
	}
}
