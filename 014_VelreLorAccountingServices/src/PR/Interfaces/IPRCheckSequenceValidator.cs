/*
 * Checks an int check sequence; the matching prefill service returns a short.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRCheckSequenceValidator
    {
        void ValidateCheckSequence(int checkSequence);
    }
}
