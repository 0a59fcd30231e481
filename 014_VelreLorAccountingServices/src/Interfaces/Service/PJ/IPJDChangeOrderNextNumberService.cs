/*
 * Declares next-number generation for a job and sort key creation for a number.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJDChangeOrderNextNumberService
    {
        string GetNextNumber(double jobIndex);

        string GetSortKey(string number);
    }
}
