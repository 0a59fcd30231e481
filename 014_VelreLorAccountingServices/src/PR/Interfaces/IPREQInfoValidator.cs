/*
 * Checks an equipment ID together with its equipment cost code.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPREQInfoValidator
    {
        void ValidateEQInfo(string equipment, string eqCostCode);
    }
}
