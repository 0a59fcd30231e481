namespace VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    using System.Collections.Generic;
    using VelreLor.AccountingCore.DTO;

    /// <summary>
    /// Service for the auxiliary methods for Change Requests
    /// </summary>
    public interface IPJDCRChangeRequestAuxiliaryService
    {
        /// <summary>
        /// retrieves a list of the status dropdown values
        /// </summary>
        /// <returns>A list of Status values</returns>
        IList<PJChangeRequestStatusDTO> GetStatusValues();
    }
}
