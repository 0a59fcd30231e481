/*
 * Checks a pay ID string; the check returns no value.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRPayIdValidator
    {
        void ValidatePayId(string payId);
    }
}
