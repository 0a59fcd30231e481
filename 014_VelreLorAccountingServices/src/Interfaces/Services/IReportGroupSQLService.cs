using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.BusinessEntity;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for Report Group.
    /// </summary>
    public interface IReportGroupSQLService
    {

        /// <summary>
        /// Saves a Report Group
        /// </summary>
        /// <param name="dto">Report group save DTO</param>
        /// <returns>Report group</returns>
        ReportGroupDefinition SaveGroup(ReportGroupSaveDTO dto);

        /// <summary>
        /// Deletes a Report Group
        /// </summary>
        /// <param name="dto">ReportGroupDeleteDTO</param>
        void DeleteReportGroup(ReportGroupDeleteDTO dto);

        /// <summary>
        /// Gets the report groups 
        /// </summary>
        /// <returns>List Of ReportGroupListDTO</returns>
        IEnumerable<ReportGroupListDTO> GetList(bool excludeUnassigned);

        /// <summary>
        /// Gets the Report Group for given report group id
        /// </summary>
        /// <param name="id">The report group id.</param>
        /// <returns>Report group, null if not found.</returns>
        ReportGroupDefinition GetGroupById(Guid id);

        /// <summary>
        /// Gets a list based on the search criteria DTO passed in.
        /// </summary>
        /// <param name="dto">The search criteria.</param>
        /// <returns>A list of ReportGroup.</returns>
        ReportGroup.EnhancedList GetList(ReportGroupSearchDTO dto);
    }
}
