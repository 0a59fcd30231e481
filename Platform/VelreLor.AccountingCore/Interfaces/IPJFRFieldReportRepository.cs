using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJFRFieldReportRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRFieldReportRepository : IEnhancedRepository<PJFRFieldReport, PJFRFieldReportKey>
    {
        /// <summary>Member the callers use.</summary>
        void Add(object p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(PJFRFieldReportKey key);
        /// <summary>Member the callers use.</summary>
        PJFRFieldReport Get(PJFRFieldReportKey key);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRFieldReport> GetList();
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRFieldReport> GetList(int? p0, int p1, SortDirection p2, PJFieldReportSortOptions p3);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRFieldReport> GetList(int p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRFieldReport> GetListByJob(string p0, int p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PJFRFieldReport> GetListByJob(string p0);
    }
}
