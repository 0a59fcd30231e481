/*
 * Checks job, cost code, extra, category and WC code together.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRJCInfoValidator
    {
        void ValidateJCInfo(string job, string costCode, string extra, string category, string wcCode);
    }
}
