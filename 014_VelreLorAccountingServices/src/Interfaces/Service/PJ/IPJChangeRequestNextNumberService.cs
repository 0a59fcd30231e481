/*
 * Produces a next number from a job index and a sort key from a number.
 */
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJChangeRequestNextNumberService
    {
        string GetNextNumber(double jobIndex);
        string GetSortKey(string number);
    }
}
