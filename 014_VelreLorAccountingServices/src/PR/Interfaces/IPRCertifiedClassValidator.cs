/*
 * Checks a certified class string; the check returns no value.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRCertifiedClassValidator
    {
        void ValidateCertifiedClass(string certifiedClass);
    }
}
