using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica views of the field report headers, with their PJ jobs.
    /// </summary>
    public class PJFieldReportSQLRepository : FieldReportObservationSQLRepository<PJFRFieldReport, PJFRFieldReportKey>, IPJFieldReportSQLRepository
    {
        private readonly PJFRFieldReportRepository _fieldReports;
        private readonly PJJobRepository _jobs;
        private readonly PJFRPayrollTimeRepository _payrollTime;

        /// <summary>Reads the field reports of the host's data folder.</summary>
        public PJFieldReportSQLRepository(IVirtualDataFolder dataFolder)
            : this(new PJFRFieldReportRepository(dataFolder), dataFolder)
        {
        }

        private PJFieldReportSQLRepository(PJFRFieldReportRepository fieldReports, IVirtualDataFolder dataFolder)
            : base(fieldReports, dataFolder)
        {
            _fieldReports = fieldReports;
            _jobs = new PJJobRepository(dataFolder);
            _payrollTime = new PJFRPayrollTimeRepository(dataFolder);
        }

        /// <summary>The field report with its job, or null.</summary>
        public FieldReportWithJobInfo GetByFieldReportId(double fieldReportId)
        {
            PJFRFieldReport fieldReport = _fieldReports.Get(new PJFRFieldReportKey { Field_Report_Index = fieldReportId });
            return fieldReport == null ? null : WithJob(fieldReport);
        }

        /// <summary>The field report, or null.</summary>
        public PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetFieldReport(double fieldReportId)
        {
            PJFRFieldReport fieldReport = _fieldReports.Get(new PJFRFieldReportKey { Field_Report_Index = fieldReportId });
            return fieldReport == null ? null : View(fieldReport);
        }

        /// <summary>The number of field reports of a PJ job (by its index).</summary>
        public long GetFieldReportCount(PJFieldReportCountDTO request)
        {
            PJJob job = _jobs.Get(request.Job);
            return job == null ? 0 : _fieldReports.GetListByJob(job.Job).Count();
        }

        /// <summary>The field reports of the request's job (every job when it names none) and status, sorted by the view column asked.</summary>
        public FieldReportWithJobInfo.EnhancedList GetFieldReports(FieldReportListDTO request)
        {
            IEnumerable<PJFRFieldReport> reports = request.Job == null ? _fieldReports.GetList() : _fieldReports.GetListByJob(request.Job);
            reports = reports.Where(r => request.Status == ReportStatus.All || r.Finalized == (request.Status == ReportStatus.Finalized));
            return new FieldReportWithJobInfo.EnhancedList { list = ReplicaPage.Of(reports.Select(WithJob), request.SortField, SortDirection.Ascending, 0, 0) };
        }

        /// <summary>The job's field report of the same type before the one given (by date, then index), or null.</summary>
        public PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetPreviousFieldReport(PJF_FIELDREPORTS__FIELD_REPORT_VIEW fieldReport)
        {
            if (fieldReport == null)
            {
                return null;
            }

            DateTime date = fieldReport.Date ?? DateTime.MinValue;
            double index = fieldReport.Field_Report_Index ?? 0;
            PJFRFieldReport previous = _fieldReports.GetListByJob(fieldReport.Job)
                .Where(r => r.FR_Type == fieldReport.FR_Type)
                .Where(r => r.Date < date || (r.Date == date && r.Field_Report_Index < index))
                .OrderBy(r => r.Date).ThenBy(r => r.Field_Report_Index).LastOrDefault();
            return previous == null ? null : View(previous);
        }

        /// <summary>The number of the job's field reports that have payroll time not sent to payroll.</summary>
        public long GetUnsentToPayrollFieldReportCount(string job)
        {
            return _fieldReports.GetListByJob(job).Count(r => !_payrollTime.AllSentToPayroll(r.Field_Report_Index));
        }

        private PJF_FIELDREPORTS__FIELD_REPORT_VIEW View(PJFRFieldReport fieldReport)
        {
            var view = ToView<PJF_FIELDREPORTS__FIELD_REPORT_VIEW>(fieldReport, null);
            view.Field_Report_Index = fieldReport.Field_Report_Index;
            view.FieldReportIndex = fieldReport.Field_Report_Index;
            return view;
        }

        private FieldReportWithJobInfo WithJob(PJFRFieldReport fieldReport)
        {
            var view = ToView<FieldReportWithJobInfo>(fieldReport, null);
            PJJob job = _jobs.GetByJcJob(fieldReport.Job);
            view.JobName = job?.JobName;
            view.JobDescription = job?.Description;
            return view;
        }
    }
}
