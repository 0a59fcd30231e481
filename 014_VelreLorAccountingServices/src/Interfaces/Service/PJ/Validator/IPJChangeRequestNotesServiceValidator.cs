/*
 * Declares one void check on a change request notes save DTO.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.MvvmInfrastructure.MessagingInfra;
using VelreLor.MvvmInfrastructure.ValidationInfra;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    public interface IPJChangeRequestNotesServiceValidator
    {
        void ValidateSave(PJDCRChangeRequestNotesSaveDTO notesSaveDTO);
    }
}
