/*
 * Declares a single check of a job index, given as a double.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    public interface IPJDCRNextNumberServiceValidator
    {
        void ValidateJob(double jobIndex);
    }
}
