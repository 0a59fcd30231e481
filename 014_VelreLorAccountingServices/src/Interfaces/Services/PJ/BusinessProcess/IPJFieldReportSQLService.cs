using VelreLor.AccountingCore.DTO;
using Sage.PersistentStorage;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Field report reads; prefill services depend on GetPreviousFieldReport returning null when no
    /// earlier report exists, so keep that contract.
    /// </summary>
    public interface IPJFieldReportSQLService
    {
        /// <summary>
        /// Gets a list of Field Reports and Job Info
        /// </summary>        
        FieldReportWithJobInfo.EnhancedList GetFieldReports(FieldReportListDTO selectProperties);

        /// <summary>
        /// Gets the Count of Field Reports associated to current user
        /// </summary>
        /// <param name="pjFieldReportCountDTO">Specifies the criteria used in count of field reports.</param>
        /// <returns>Field Reports Count</returns>
        long GetFieldReportCount(PJFieldReportCountDTO pjFieldReportCountDTO);

        /// <summary>
        /// Gets the count of Field Reports Ready to Send to Payroll for all Job.
        /// </summary>
        /// <param name="job">Display Job to do a filtering for Unsent to Payroll field Reports</param>
        /// <returns>Field Reports Unsent to Payroll Count</returns>
        long GetUnsentToPayrollFieldReportCount(string job);

        /// <summary>
        /// Gets a Field Report along with Job Info for a given FRID.
        /// </summary>
        FieldReportWithJobInfo GetByFieldReportId(double fieldReportId);

        /// <summary>
        /// Gets the previous Field Report.
        /// </summary>
        /// <param name="fieldReportIndex">
        /// The index of the current Field Report. Must be valid.
        /// </param>
        /// <returns>
        /// The Field Report in a <see cref="PJF_FIELDREPORTS__FIELD_REPORT_VIEW"/> or
        /// null if there is no previous field report.
        /// </returns>
        PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetPreviousFieldReport(double fieldReportIndex);
    }
}
