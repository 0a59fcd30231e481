using VelreLor.AccountingCore.DTO;
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.BusinessEntity;
using Sage.GeneratedORM.Common;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Service for Custom Report.
    /// </summary>
    public interface IReportSQLService
    {
        /// <summary>
        /// Determines whether the specified id can access report.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns><c>true</c> if this instance can access report; otherwise, <c>false</c>.</returns>
        bool CanUserAccessReport(Guid id);

        /// <summary>
        /// Deletes the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        void Delete(ReportDeleteDTO dto);

        /// <summary>
        /// Gets the Report by key
        /// </summary>
        /// <param name="id">The report definition id</param>
        /// <returns>Report data transfer object</returns>
        ReportDefinition GetById(Guid id);

        /// <summary>
        /// Gets the List of Reports.
        /// </summary>
        /// <param name="dto">The list DTO.</param>
        /// <returns>List of Reports</returns>
        Report_List.EnhancedList GetReportList(ReportListDTO dto);

        /// <summary>
        /// Determines whether the report name is unique
        /// </summary>
        /// <param name="reportName">The report name</param>
        /// <returns></returns>
        bool IsNameExisting(string reportName);

        /// <summary>
        /// Saves the specified dto.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        ReportDefinition Save(ReportDefinition dto);
    }
}
