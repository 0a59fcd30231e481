/*
 * Declares one void check on a field report id, given as an int.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJFRObservationPrefillPreviousServiceValidator
    {
        void ValidateSavePrefillPrevious(int FRID);
    }
}
