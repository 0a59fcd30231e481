/*
 * Checks a local string; the check returns no value at all.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRLocalValidator
    {
        void ValidateLocal(string local);
    }
}
