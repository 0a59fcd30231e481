/*
 * Declares the async contract for standard categories keyed by string: reads, reads of a limited
 * count before or after a key, add, update, remove, initial index and audits.
 */
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IStandardCategoryService : IService
    {
        Task<JCStandardCategory> GetAsync(string key);
        Task<IEnumerable<JCStandardCategoryList>> GetSubsetAsync();
        Task<IEnumerable<JCStandardCategoryList>> GetGTAsync(string key, int take);
        Task<IEnumerable<JCStandardCategoryList>> GetLTAsync(string key, int take);

        Task AddAsync(JCStandardCategory category);
        Task UpdateAsync(JCStandardCategory category);
        /// <summary>
        /// The remove key is a plain string, the same as the GetAsync key.
        /// </summary>
        Task RemoveAsync(string standardCategory);
        Task<int> GetInitialIndexValueAsync(string key);
        /// <summary>
        /// Each changed entry carries three strings; the added and removed lists carry two strings
        /// per entry.
        /// </summary>
        Task AuditChangedAsync(string key, IList<Tuple<string, string, string>> changedvalues);
        Task AuditRemovedAsync(string key, IList<Tuple<string, string>> deletedvalues);
        Task AuditAddedAsync(string key, IList<Tuple<string, string>> addedvalues);
    }
}
