/*
 * Checks a state string; the check returns no value.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRStateValidator
    {
        void ValidateState(string state);
    }
}
