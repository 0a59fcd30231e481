/*
 * Declares the contract for job cost codes. It covers async reads of single records and
 * JCCostCodeList subsets, reads of a limited count before or after a key, updates, removal, custom
 * fields keyed by cost code, job and extra, and audit hooks. It also covers synchronous
 * example-format strings and a step that adds job categories to a cost code, with a matching check
 * beforehand.
 */
using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface ICostCodeService : IService
    {
        Task<JCJobCostCode> GetAsync(JCJobCostCodeKey key);
        Task<IEnumerable<JCCostCodeList>> GetSubsetAsync();
        Task<IEnumerable<JCCostCodeList>> GetSubsetAsync(string job, string extra);
        Task<JCCostCodeList> GetSubsetAsync(JCJobCostCodeKey key);

        
        string GetExampleFormat();
        string GetExampleFormatWithSectionNames();

        Task<IEnumerable<JCCostCodeList>> GetGTAsync(JCJobCostCodeKey key, int take);
        Task<IEnumerable<JCCostCodeList>> GetLTAsync(JCJobCostCodeKey key, int take);
        /// <summary>
        /// The only write member here that is synchronous and returns void; update and remove are
        /// async.
        /// </summary>
        void Add(JCJobCostCode costCode);

        Task UpdateAsync(JCJobCostCode costCode);
        Task RemoveAsync(JCJobCostCodeKey key);
        Task<CustomFields> GetCustomFieldsAsync(string costCode, string job, string extra);
        Task SetCustomFieldsAsync(string costCode, CustomFields customFields);
        Task RemoveCustomFieldsAsync(string costCode, string job, string extra);
        Task AddJobCategoriesAsync(JCJobCostCode costCode);
        /// <summary>
        /// Pairs a flag with a string; a caller can consult it before AddJobCategoriesAsync.
        /// </summary>
        Task<Tuple<bool, string>> CanAddJobCategoriesAsync(JCJobCostCode costCode);
        
        IDictionary<string, object> GenerateCustomFieldKey(string costCode, string job, string extra);
        Task AuditAddedAsync(JCJobCostCodeKey key, IList<Tuple<string, string>> addedvalues);
        Task AuditChangedAsync(JCJobCostCodeKey key, IList<Tuple<string, string, string>> changedvalues);
        /// <summary>
        /// The extra bool lets the caller skip one part of the delete check; the result is a flag
        /// paired with a string.
        /// </summary>
        Task<Tuple<bool, string>> CanDeleteAsync(JCJobCostCodeKey key, bool skipCostAndBillingPostedValidation);
        Task AuditRemovedAsync(JCJobCostCodeKey key, IList<Tuple<string, string>> deletedvalues);
        Task<int> GetInitialIndexValueAsync(string key);
        /// <summary>
        /// Answers per job, not per cost code key.
        /// </summary>
        Task<bool> CostCodeExistsForJobAsync(string job);
    }
}
