/*
 * Checks a GL expense account string; the check returns nothing.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRGLAccountValidator
    {
        void ValidateGLInfo(string expenseAccount);
    }
}
