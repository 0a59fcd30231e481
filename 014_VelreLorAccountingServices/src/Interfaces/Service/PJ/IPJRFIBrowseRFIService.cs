namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using System.Collections.Generic;

    using VelreLor.AccountingCore.Entities;

    /// <summary>
    /// Service to Handle all Browse (taskpane) based methods
    /// </summary>
    public interface IPJRFIBrowseRFIService
    {
        /// <summary>
        /// Get  all RFIs in the form of PJRFIBrowseEntity
        /// </summary>
        /// <param name="take">Maximum number of records to take</param>
        /// <returns>Collection of PJRFI Browse Entities</returns>
        IEnumerable<PJRFI> GetRfiFieldsForBrowse(int take);

        /// <summary>
        /// Retrieves the Job Name field to use with the corresponding Job ID
        /// </summary>
        /// <param name="jid">Job Index</param>
        /// <returns>PJJobDropdown object</returns>
        PJJobDropdown GetNameForJob(double jid);
    }
}
