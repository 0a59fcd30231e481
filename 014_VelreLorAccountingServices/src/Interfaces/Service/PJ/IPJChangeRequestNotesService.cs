/*
 * Saves change request notes from an input DTO and returns an output DTO.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    public interface IPJChangeRequestNotesService
    {
        PJDCRChangeRequestNotesSaveOutputDTO SaveChangeRequestNotes(PJDCRChangeRequestNotesSaveDTO notesSaveDTO);
    }
}
