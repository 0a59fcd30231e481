using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The field report headers of table PJF_FIELDREPORTS_FIELD_REPORT.
    /// </summary>
    public class PJFRFieldReportRepository : FieldReportRecordRepository<PJFRFieldReport, PJFRFieldReportKey>, IPJFRFieldReportRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PJFRFieldReport), "PJF_FIELDREPORTS_FIELD_REPORT")
            .Key("FRID", "Field_Report_Index")
            .Column("FRJOB", "Job")
            .Column("FRFIN", "Finalized")
            .Column("FRDESC", "Description")
            .Column("FRDATE", "Date")
            .Column("FRTYPE", "FR_Type")
            .Column("FRNUM", "Number")
            .Column("FRLOG", "Start_Logging")
            .Column("FRCRBY", "Created_By")
            .Column("FRCRDTE", "Created_Date")
            .Column("FRCRTME", "Created_Time")
            .Column("FRSTMP", "Operator_Stamp")
            .Column("FRDSTMP", "DateTimeStamp")
            .Column("FRTSTMP", "DateTimeStamp")
            .Column("FRRWID", "Row_ID");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJFRFieldReportRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap, "Field_Report_Index", "Field_Report_Index")
        {
        }

        /// <summary>Every field report, in index order.</summary>
        public IEnumerable<PJFRFieldReport> GetList()
        {
            return GetAll();
        }

        /// <summary>The first field reports, in index order.</summary>
        public IEnumerable<PJFRFieldReport> GetList(int limit)
        {
            return GetAll().Take(limit).ToList();
        }

        /// <summary>A page of the field reports, sorted by the member the sort option names (by index when it names none).</summary>
        public IEnumerable<PJFRFieldReport> GetList(int? take, int skip, SortDirection sortDirection, PJFieldReportSortOptions sortKey)
        {
            string member = Enum.GetName(typeof(PJFieldReportSortOptions), sortKey) ?? "Field_Report_Index";
            Func<PJFRFieldReport, object> sortValue = r => ColumnMap.GetMember(r, member);
            IEnumerable<PJFRFieldReport> sorted = sortDirection == SortDirection.Descending
                ? GetAll().OrderByDescending(sortValue)
                : GetAll().OrderBy(sortValue);
            sorted = sorted.Skip(skip);
            return (take.HasValue ? sorted.Take(take.Value) : sorted).ToList();
        }

        /// <summary>The field reports of a job, in index order.</summary>
        public IEnumerable<PJFRFieldReport> GetListByJob(string job)
        {
            return GetAll().Where(r => PervasiveTable.SameValue(r.Job, job)).ToList();
        }

        /// <summary>The first field reports of a job, in index order.</summary>
        public IEnumerable<PJFRFieldReport> GetListByJob(string job, int limit)
        {
            return GetListByJob(job).Take(limit).ToList();
        }
    }
}
