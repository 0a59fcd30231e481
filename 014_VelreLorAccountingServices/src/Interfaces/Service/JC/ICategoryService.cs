/*
 * Declares an asynchronous contract over JCJobCategory records and JCCategoryList rows: reads of a
 * limited count on either side of a key, whole and filtered subset reads, add, update and remove,
 * a delete check, audit hooks and custom-field storage. Custom-field get and remove, and
 * GenerateCustomFieldKey, are addressed by the same four strings: category, cost code, job and
 * extra.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using System.Threading.Tasks;
using System;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface ICategoryService : IService
    {
        Task<IEnumerable<JCCategoryList>> GetGTAsync(JCCategoryListKey key, int take);
        Task<IEnumerable<JCCategoryList>> GetLTAsync(JCCategoryListKey key, int take);
        Task<JCJobCategory> GetAsync(JCJobCategoryKey key);
        Task<IEnumerable<JCCategoryList>> GetSubsetAsync();
        Task<IEnumerable<JCCategoryList>> GetSubsetAsync(string job, string extra, string costcode);
        Task<JCCategoryList> GetSubsetAsync(JCCategoryListKey key);
        Task AddAsync(JCJobCategory category);
        Task UpdateAsync(JCJobCategory category);
        Task RemoveAsync(JCJobCategoryKey key);
        /// <summary>
        /// Returns a flag paired with a string instead of a plain bool, so a caller can inspect
        /// both before calling RemoveAsync.
        /// </summary>
        Task<Tuple<bool, string>> CanDeleteAsync(JCJobCategoryKey key);
        /// <summary>
        /// Each changed entry carries three strings, while the added and removed audit lists carry
        /// two strings per entry.
        /// </summary>
        Task AuditChangedAsync(JCJobCategoryKey key, IList<Tuple<string, string, string>> changedvalues);
        Task AuditRemovedAsync(JCJobCategoryKey key, IList<Tuple<string, string>> deletedvalues);
        Task AuditAddedAsync(JCJobCategoryKey key, IList<Tuple<string, string>> addedvalues);
        Task<int> GetInitialIndexValueAsync(string key);
        Task<CustomFields> GetCustomFieldsAsync(string category, string costCode, string job, string extra);
        /// <summary>
        /// Takes only the category plus the CustomFields object, unlike the four-string get and
        /// remove calls.
        /// </summary>
        Task SetCustomFieldsAsync(string category, CustomFields customFields);
        Task RemoveCustomFieldsAsync(string category, string costCode, string job, string extra);
        IDictionary<string, object> GenerateCustomFieldKey(string category, string costCode, string job, string extra);
    }
}
