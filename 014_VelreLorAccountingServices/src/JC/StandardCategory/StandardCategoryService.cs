using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingCore.Repositories;
namespace VelreLor.AccountingServices.JC.StandardCategory
{
    public class StandardCategoryService : IStandardCategoryService, IService
    {
        private readonly IAuditSetupService _auditSetupService;
        private readonly IJCStandardCategoryListRepository _jcStandardCategoryListRepository;
        private readonly IJCStandardCategoryRepository _jcStandardCategoryRepository;
        private readonly IJCStandardCategorySetupInitialListIndexRepository _jcStandardCategorySetupInitialListIndexRepository;
        private readonly IJCStandardCostCodeRepository _jcStandardCostCodeRepository;
        
        /// <summary>
        /// Every dependency is resolved here, so a missing registration fails at construction.
        /// </summary>
        public StandardCategoryService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            _jcStandardCategoryRepository = container.Resolve<IJCStandardCategoryRepository>();
            _jcStandardCategoryListRepository = container.Resolve<IJCStandardCategoryListRepository>();
            // The cost code repository is needed because removing a category must also clear it
            // from the cost codes that use it.
            _jcStandardCostCodeRepository = container.Resolve<IJCStandardCostCodeRepository>();
            _jcStandardCategorySetupInitialListIndexRepository = container.Resolve<IJCStandardCategorySetupInitialListIndexRepository>();
            // Uses the named registration so that entries are audited against the standard
            // category setup.
            _auditSetupService = container.Resolve<IAuditSetupService>("JCM_MASTER_STANDARD_CATEGORY");
        }

        /// <summary>
        /// Adds the passed in standard category to the database.
        /// </summary>
        /// <param name="category">The <see cref="JCStandardCategory"/> to be added.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        /// <exception cref="ArgumentNullException">category is null.</exception>
        public async Task AddAsync(JCStandardCategory category)
        {
            // parameter check
            if (category == null)
            {
                throw new ArgumentNullException("category");
            }

            // The repository is synchronous, so the call is moved to the thread pool.
            await Task.Run(() => _jcStandardCategoryRepository.Add(category));
        }

        /// <summary>
        /// Audits the addition to the database.
        /// </summary>
        /// <param name="key">The new standard category.</param>
        /// <param name="addedvalues">The values that were changed.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        public async Task AuditAddedAsync(string key, IList<Tuple<string, string>> addedvalues)
        {
            // audit
            await Task.Run(
                () =>
                {
                    // "SCAT" names both the key field and the audit key for all three audit
                    // methods.
                    var keyValues = new Dictionary<string, string>
                    {
                        {"SCAT", key}
                    };
                    // Task.Run unwraps the returned Task, so awaiting this waits for the audit
                    // write itself to finish.
                    return _auditSetupService.AuditSetupAddedAsync(keyValues, "SCAT", addedvalues);
                });
        }

        /// <summary>
        /// Audits the changing of the database.
        /// </summary>
        /// <param name="key">The changed standard category.</param>
        /// <param name="changedvalues">The values that were changed.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        public async Task AuditChangedAsync(string key, IList<Tuple<string, string, string>> changedvalues)
        {
            // audit
            await Task.Run(
                () =>
                {
                    var keyValues = new Dictionary<string, string>
                    {
                        {"SCAT", key}
                    };
                    // Changed values are triples, unlike the pairs used for additions and
                    // removals.
                    return _auditSetupService.AuditSetupChangedAsync(keyValues, "SCAT", changedvalues);
                });
        }

        /// <summary>
        /// Audits the removal of the database.
        /// </summary>
        /// <param name="key">The removed standard category.</param>
        /// <param name="deletedvalues">The values removed.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        public async Task AuditRemovedAsync(string key, IList<Tuple<string, string>> deletedvalues)
        {
            // audit
            await Task.Run(
                () =>
                {
                    var keyValues = new Dictionary<string, string>
                    {
                        {"SCAT", key}
                    };
                    return _auditSetupService.AuditSetupDeletedAsync(keyValues, "SCAT", deletedvalues);
                });
        }

        /// <summary>
        /// Gets the <see cref="JCStandardCategory" /> with the specified category.
        /// </summary>
        /// <param name="key">The standard category to search for</param>
        /// <returns>A <see cref="JCStandardCategory"/>.</returns>
        public async Task<JCStandardCategory> GetAsync(string key)
        {
            // A null or unknown key is passed straight to the repository.
            return await Task.Run(() => _jcStandardCategoryRepository.Get(key));
        }

        /// <summary>
        /// Gets a set of <see cref="JCStandardCategoryList"/> greater then the passed in key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="take">The number to take.</param>
        /// <returns>A set of <see cref="JCStandardCategoryList"/>.</returns>
        public async Task<IEnumerable<JCStandardCategoryList>> GetGTAsync(string key, int take)
        {
            // Pages forward from the key, and GetLTAsync pages backward, so a list can scroll from
            // any starting key.
            return await Task.Run(() => _jcStandardCategoryListRepository.GetAllJCStandardCategoryListGTKey(key, take));
        }

        /// <summary>
        /// Gets the initial index value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>An initial index value.</returns>
        public async Task<int> GetInitialIndexValueAsync(string key)
        {
            // Gives the position at which a list should open for the given key.
            return await Task.Run(() => _jcStandardCategorySetupInitialListIndexRepository.GetInitialIndexValue(key));
        }

        /// <summary>
        /// Gets a set of <see cref="JCStandardCategoryList" /> less then the passed in key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="take">The number to take.</param>
        /// <returns>A set of <see cref="JCStandardCategoryList" />.</returns>
        public async Task<IEnumerable<JCStandardCategoryList>> GetLTAsync(string key, int take)
        {
            return await Task.Run(() => _jcStandardCategoryListRepository.GetAllJCStandardCategoryListLTKey(key, take));
        }

        /// <summary>
        /// Gets a subset of <see cref="JCStandardCategoryList" />.
        /// </summary>
        /// <returns>A subset of <see cref="JCStandardCategoryList" />.</returns>
        public async Task<IEnumerable<JCStandardCategoryList>> GetSubsetAsync()
        {
            // Returns all standard categories from the list repository.
            return await Task.Run(() => _jcStandardCategoryListRepository.GetAllStandardCategories());
        }

        /// <summary>
        /// Removes the <see cref="JCStandardCategory" /> specified by the key from the database.
        /// </summary>
        /// <param name="standardCategory">The standard category.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        /// <exception cref="ArgumentNullException">standardCategory is null.</exception>
        public async Task RemoveAsync(string standardCategory)
        {
            if (standardCategory == null)
            {
                throw new ArgumentNullException("standardCategory");
            }

            // The category row is removed first. If the next step throws, the category is already
            // gone while cost codes may still refer to it.
            await Task.Run(() => _jcStandardCategoryRepository.Remove(standardCategory));
            // Clears this category from every standard cost code so none is left pointing at a
            // category that no longer exists. This runs only after the removal above has finished.
            await Task.Run(() => _jcStandardCostCodeRepository.RemoveStandardCategoryFromAllStandardCostCodes(standardCategory));
        }

        /// <summary>
        /// Updates the passed in standard category.
        /// </summary>
        /// <param name="category">The <see cref="JCStandardCategory"/> to be updated.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        /// <exception cref="ArgumentNullException">category is null.</exception>
        public async Task UpdateAsync(JCStandardCategory category)
        {
            if (category == null)
            {
                throw new ArgumentNullException("category");
            }

            // No existence check is made here; what happens for an unknown category is up to the
            // repository.
            await Task.Run(() => _jcStandardCategoryRepository.Update(category));
        }
    }
}
