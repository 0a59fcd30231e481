/*
 * Declares field report reads by index, by key, by page or by job. Also declares removal, two save
 * paths, and a finalize step that returns a JCBatch.
 */
namespace VelreLor.AccountingServices.Interfaces.Service.PJ
{
    using VelreLor.AccountingCore.Entities;
    using VelreLor.AccountingCore.Enums.PJ;
    using VelreLor.AccountingCore.Interfaces.ServiceInterfaces.Factory;
    using VelreLor.AccountingCore.DTO;
    using Sage.SharedDTOs.FieldReports;
    using System.Collections.Generic;

    public interface IPJFRFieldReportFullService
    {
        PJFRFieldReportFull Get(double frid);

        PJFRFieldReportFull Get(PJFRFieldReportKey key);

        IEnumerable<PJFRFieldReportFull> GetList(int? limit);

        /// <summary>
        /// sortDirection defaults to the enum value 0, and take may be null.
        /// </summary>
        IEnumerable<PJFRFieldReportFull> GetList(int skip, PJFieldReportSortOptions sortKey, SortDirection sortDirection = 0, int? take = null);

        IEnumerable<PJFRFieldReportFull> GetListByJob(string job, int? limit);

        void Remove(PJFRFieldReportFull fullEntity);

        /// <summary>
        /// One save overload takes the JC posting factory. The other takes a flag that marks the
        /// report as new.
        /// </summary>
        PJFRFieldReportFull Save(PJFRFieldReportSave entity, IJCPostingServiceFactory jcPostingServiceFactory);

        PJFRFieldReportFull Save(PJFRFieldReportSave entity, bool isNewFieldReport);

        JCBatch Finalize(PJFFinalizeRequestDTO request);
    }
}
