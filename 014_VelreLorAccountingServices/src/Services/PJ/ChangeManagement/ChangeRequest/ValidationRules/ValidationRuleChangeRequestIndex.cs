/*
 * Checks one pricing grid line and fails when its Change_Request_Index is below 1, so unlike the
 * detail index rule, 0 is rejected. The message uses 650 as descriptor with " Index" as postfix,
 * and null means the index passed.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Properties;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    public class ValidationRuleChangeRequestIndex : ValidationRule
    {
        private readonly PJDCRPricingGridLineDTO _request;

        public ValidationRuleChangeRequestIndex(PJDCRPricingGridLineDTO request, ISQLCustomDescriptionService sqlCustomDescriptionService)
        {
            _request = request;
            SQLCustomDescriptionService = sqlCustomDescriptionService;
        }
        
        public override ValidationResult Validate()
        {
            if (_request.Change_Request_Index < 1)
                return FailValidationWithDescriptorCustomized(ValidationMessages.InvalidGeneric, 650, " Index");

            return null;
        }
    }
}
