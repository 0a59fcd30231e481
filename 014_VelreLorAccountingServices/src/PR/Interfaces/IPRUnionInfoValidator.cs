/*
 * Checks union ID, union local and union class as one set.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRUnionInfoValidator
    {
        void ValidateUnionInfo(string unionId, string unionLocal, string unionClass);
    }
}
