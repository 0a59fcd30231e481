/*
 * Returns the next change request number, as a string, for a job index.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    public interface IPJDCRNextNumberService
    {
        string GetNextNumber(double jobIndex);
    }
}
