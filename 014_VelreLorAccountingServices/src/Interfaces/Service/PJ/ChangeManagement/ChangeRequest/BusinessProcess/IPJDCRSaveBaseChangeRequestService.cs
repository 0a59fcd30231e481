namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    using VelreLor.AccountingCore.DTO;

    /// <summary>
    /// Service for the Base Change Request Save
    /// </summary>
    public interface IPJDCRSaveBaseChangeRequestService
    {
        /// <summary>
        /// Returns the index of the saved change request.
        /// </summary>
        double SaveBaseChangeRequest(PJDBaseChangeRequestDTO request);
    }
}
