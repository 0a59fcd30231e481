/*
 * Checks one pricing grid line and fails when its Change_Request_Detail_Index is negative, so 0
 * passes. The failure uses the generic invalid message with 650 as descriptor and " Detail Index"
 * as postfix, and success returns null.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    public class ValidationRuleChangeRequestDetailIndex : ValidationRule
    {
        private readonly PJDCRPricingGridLineDTO _request;

        public ValidationRuleChangeRequestDetailIndex(PJDCRPricingGridLineDTO request, ISQLCustomDescriptionService _sqlCustomDescriptionService)
        {
            _request = request;
            SQLCustomDescriptionService = _sqlCustomDescriptionService;
        }
        

        public override ValidationResult Validate()
        {
            if (_request.Change_Request_Detail_Index < 0)
                return FailValidationWithDescriptorCustomized(ValidationMessages.InvalidGeneric, 650, " Detail Index");

            return null;
        }
    }
}
