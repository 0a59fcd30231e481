/*
 * Declares the async contract for job extras keyed by JCJobExtraKey. It covers single and subset
 * reads, whole or filtered by job, reads of a limited count around a key, add, update and remove,
 * a delete check, custom fields addressed by extra and job, and add, remove and change audits.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IExtraService : IService
    {
        Task<IEnumerable<JCExtraList>> GetSubsetAsync();
        Task<JCExtraList> GetSubsetAsync(JCJobExtraKey key);
        Task<JCJobExtra> GetAsync(JCJobExtraKey key);
        Task<IEnumerable<JCExtraList>> GetSubsetAsync(string job);
        Task<bool> ExtraExistsAsync(string job);
        Task AddAsync(JCJobExtra extra);
        Task RemoveAsync(JCJobExtraKey key);
        Task UpdateAsync(JCJobExtra extra);
        /// <summary>
        /// Synchronous and returning int, unlike the async initial-index members on the sibling
        /// services.
        /// </summary>
        int GetInitialIndexValue(string key);
        Task<IEnumerable<JCExtraList>> GetLTAsync(JCJobExtraKey key, int take);
        Task<IEnumerable<JCExtraList>> GetGTAsync(JCJobExtraKey key, int take);
        /// <summary>
        /// The bool lets the caller skip one test of the delete check; the result pairs a flag with
        /// a string.
        /// </summary>
        Task<Tuple<bool, string>> CanDeleteAsync(JCJobExtraKey key, bool skipZeroAmountsTest);
        /// <summary>
        /// Takes only the extra, while the get and remove calls take both extra and job.
        /// </summary>
        Task SetCustomFieldsAsync(string extra, CustomFields customFields);
        Task<CustomFields> GetCustomFieldsAsync(string extra, string job);
        Task RemoveCustomFieldsAsync(string extra, string job);
        IDictionary<string, object> GenerateCustomFieldKey(string extra, string job);
        Task AuditAddedAsync(JCJobExtraKey key, IList<Tuple<string, string>> addedvalues);

        Task AuditRemovedAsync(JCJobExtraKey key, IList<Tuple<string, string>> deletedvalues);

        Task AuditChangedAsync(JCJobExtraKey key, IList<Tuple<string, string, string>> changedvalues);
        

    }
}
