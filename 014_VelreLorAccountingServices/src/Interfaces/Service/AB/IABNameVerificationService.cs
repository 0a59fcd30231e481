/*
 * Declares an integer similarity score between two names and a duplicate check on one name.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.AB
{
    public interface IABNameVerificationService
    {
        int CalculateSimilarity(string input, string existing);
        bool CheckNameForDuplicate(string inputName);
    }
}
