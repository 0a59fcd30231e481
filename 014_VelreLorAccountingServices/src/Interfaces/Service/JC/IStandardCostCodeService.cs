/*
 * Declares the async contract for standard cost codes keyed by string: reads, reads of a limited
 * count around a key, add, update, remove, a delete check and audits, plus a category-property
 * lookup.
 */
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IStandardCostCodeService : IService
	{
        Task<JCStandardCostCode> GetAsync(string costCode);
        Task<IEnumerable<JCStandardCostCodeList>> GetSubsetAsync();
        Task<IEnumerable<JCStandardCostCodeList>> GetGTAsync(string key, int take);
        Task<IEnumerable<JCStandardCostCodeList>> GetLTAsync(string key, int take);

        /// <summary>
        /// Returns a string, an int and a string in one tuple, looked up by category.
        /// </summary>
        Task<Tuple<string, int, string>> GetStandardCategoryProperties(string category);
        Task AddAsync(JCStandardCostCode costCode);
        Task UpdateAsync(JCStandardCostCode costCode);
        Task RemoveAsync(string key);
        Task<int> GetInitialIndexValueAsync(string key);
        /// <summary>
        /// Pairs a flag with a string; a caller can check it before RemoveAsync.
        /// </summary>
        Task<Tuple<bool, string>> CanDeleteAsync(string costCode);
        Task AuditChangedAsync(string key, IList<Tuple<string, string, string>> changedvalues);
        Task AuditRemovedAsync(string key, IList<Tuple<string, string>> deletedvalues);
        Task AuditAddedAsync(string key, IList<Tuple<string, string>> addedvalues);
    }
}
