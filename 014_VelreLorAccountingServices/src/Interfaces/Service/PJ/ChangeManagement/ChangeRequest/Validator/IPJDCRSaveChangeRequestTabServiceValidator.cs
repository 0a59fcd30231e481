using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator
{
    /// <summary>
    /// Checks a change request before its change request tab is saved.
    /// </summary>
    public interface IPJDCRSaveChangeRequestTabServiceValidator
    {
        /// <summary>
        /// Throws when the change request cannot be saved as given.
        /// </summary>
        void Validate(PJDBaseChangeRequestDTO dto);
    }
}
