/*
 * Three levels with implicit values zero to two; the default is Critical.
 */
namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.ValidationRules
{
    public enum ValidationSeverity
    {
        Critical,
        Error,
        Warning
    }
}
