using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJFR field report repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRFieldReportRepository : IEnhancedRepository<PJFRFieldReport, PJFRFieldReportKey>
    {
        /// <summary>Adds the record.</summary>
        void Add(object p0);
        /// <summary>The list.</summary>
        IEnumerable<PJFRFieldReport> GetList();
        /// <summary>The list.</summary>
        IEnumerable<PJFRFieldReport> GetList(int? p0, int p1, SortDirection p2, PJFieldReportSortOptions p3);
        /// <summary>The list.</summary>
        IEnumerable<PJFRFieldReport> GetList(int p0);
        /// <summary>The list of records by job.</summary>
        IEnumerable<PJFRFieldReport> GetListByJob(string p0, int p1);
        /// <summary>The list of records by job.</summary>
        IEnumerable<PJFRFieldReport> GetListByJob(string p0);
    }
}
