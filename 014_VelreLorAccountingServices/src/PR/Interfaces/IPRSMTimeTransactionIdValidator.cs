/*
 * Checks a numeric SM transaction ID together with its application of origin.
 */
namespace VelreLor.AccountingServices.PR.Interfaces
{
    public interface IPRSMTimeTransactionIdValidator
    {
        void ValidateSMTimeTransactionId(string applicationOfOrigin, double smTransactionId);
    }
}
