using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.Common;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingServices.JC.StandardCostCode
{
    public class StandardCostCodeService : IStandardCostCodeService, IService
    {
        private readonly IAuditSetupService _auditSetupService;
        private readonly ICustomDescriptionService _customDescriptionService;
        private readonly IJCGroupCostCodeService _jcGroupCostCodeService;
        private readonly IJCStandardCategoryRepository _jcStandardCategoryRepository;
        private readonly IJCStandardCostCodeListRepository _jcStandardCostCodeListRepository;
        private readonly IJCStandardCostCodeRepository _jcStandardCostCodeRepository;
        private readonly IJCStandardCostCodeSetupInitialListIndexRepository _jcStandardCostCodeSetupInitialListIndexRepository;

        /// <summary>
        /// Every dependency is resolved from the container once, here, so a missing registration
        /// fails at construction rather than on first use.
        /// </summary>
        public StandardCostCodeService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            _jcStandardCostCodeRepository = container.Resolve<IJCStandardCostCodeRepository>();
            _jcStandardCostCodeListRepository = container.Resolve<IJCStandardCostCodeListRepository>();
            _jcStandardCostCodeSetupInitialListIndexRepository = container.Resolve<IJCStandardCostCodeSetupInitialListIndexRepository>();
            _jcStandardCategoryRepository = container.Resolve<IJCStandardCategoryRepository>();
            // Uses the named registration so that audit entries are recorded against the standard
            // cost code setup, not some other setup.
            _auditSetupService = container.Resolve<IAuditSetupService>("JCM_MASTER_STANDARD_COST_CODE");
            _jcGroupCostCodeService = container.Resolve<IJCGroupCostCodeService>();
            _customDescriptionService = container.Resolve<ICustomDescriptionService>();
        }

        /// <summary>
        /// Adds the passed in standard cost code to the database.
        /// </summary>
        /// <param name="costCode">The <see cref="JCStandardCostCode"/> to be added.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        /// <exception cref="ArgumentNullException">costCode is null.</exception>
        public async Task AddAsync(JCStandardCostCode costCode)
        {
            // parameter check
            if (costCode == null)
            {
                throw new ArgumentNullException("costCode");
            }

            // The repository call is synchronous, so it is run on the thread pool to keep the
            // caller's thread free.
            await Task.Run(() => _jcStandardCostCodeRepository.Add(costCode));
        }

        /// <summary>
        /// Audits the addition to the database.
        /// </summary>
        /// <param name="key">The new standard cost code.</param>
        /// <param name="addedvalues">The values that were changed.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        public async Task AuditAddedAsync(string key, IList<Tuple<string, string>> addedvalues)
        {
            // audit
            await Task.Run(
                () =>
                {
                    // "SPHASE" is both the key field name and the audit key, so the key and the
                    // values are logged under the same identifier in all three audit methods.
                    var keyValues = new Dictionary<string, string>
                    {
                        {"SPHASE", key}
                    };
                    // The lambda returns a Task, so Task.Run unwraps it and the outer await waits
                    // for the audit write itself to finish.
                    return _auditSetupService.AuditSetupAddedAsync(keyValues, "SPHASE", addedvalues);
                });
        }

        /// <summary>
        /// Audits the changing of the database.
        /// </summary>
        /// <param name="key">The changed standard cost code.</param>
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
                        {"SPHASE", key}
                    };
                    // Each changed value is a triple, so the audit can hold more than the name and
                    // new value that additions and removals carry.
                    return _auditSetupService.AuditSetupChangedAsync(keyValues, "SPHASE", changedvalues);
                });
        }

        /// <summary>
        /// Audits the removal of the database.
        /// </summary>
        /// <param name="key">The removed standard cost code.</param>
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
                        {"SPHASE", key}
                    };
                    return _auditSetupService.AuditSetupDeletedAsync(keyValues, "SPHASE", deletedvalues);
                });
        }

        /// <summary>
        /// Determines whether this instance can delete the specified cost code.
        /// --Detailed cost codes associated with this cost code cannot be deleted--.
        /// </summary>
        /// <param name="costCode">The cost code.</param>
        /// <returns>If the <see cref="JCStandardCostCode"/> can be deleted. Along with an error message.</returns>
        public async Task<Tuple<bool, string>> CanDeleteAsync(string costCode)
        {
            // Stays empty when deletion is allowed, so callers get an empty string rather than
            // null on success.
            var errorMessage = string.Empty;

            // A null code is reported as "cannot delete" instead of throwing, unlike RemoveAsync,
            // which throws for a null key.
            if (costCode == null)
            {
                return new Tuple<bool, string>(false, "costCode is null");
            }

            // Only a group cost code can have detail codes under it; for any other code this check
            // is always false and deletion is allowed.
            if (await DetailCostCodesExist(costCode))
            {
                // The message goes through the custom description service rather than being shown
                // as written.
                errorMessage = await _customDescriptionService.GetCustomDescriptionAsync("All associated standard [18] records for this standard [18] must be removed before the standard [18] can be deleted.");
                return new Tuple<bool, string>(false, errorMessage);
            }

            return new Tuple<bool, string>(true, errorMessage);
        }

        /// <summary>
        /// Gets the <see cref="JCStandardCostCode" /> with the specified cost code.
        /// </summary>
        /// <param name="costCode">The cost code to search for.</param>
        /// <returns>A <see cref="JCStandardCostCode"/>.</returns>
        public async Task<JCStandardCostCode> GetAsync(string costCode)
        {
            // Returns whatever the repository gives for an unknown or null code; no check is made
            // here.
            return await Task.Run(() => _jcStandardCostCodeRepository.Get(costCode));
        }

        /// <summary>
        /// Gets a set of <see cref="JCStandardCostCodeList"/> greater then the passed in key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="take">The number to take.</param>
        /// <returns>A set of <see cref="JCStandardCostCodeList"/>.</returns>
        public async Task<IEnumerable<JCStandardCostCodeList>> GetGTAsync(string key, int take)
        {
            // Pages forward from the key; GetLTAsync pages backward, and together they let a list
            // scroll both ways around a starting key.
            return await Task.Run(() => _jcStandardCostCodeListRepository.GetAllJCStandardCostCodeListGTKey(key, take));
        }

        /// <summary>
        /// Gets the initial index value.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>An initial index value.</returns>
        public async Task<int> GetInitialIndexValueAsync(string key)
        {
            return await Task.Run(() => _jcStandardCostCodeSetupInitialListIndexRepository.GetInitialIndexValue(key));
        }

        /// <summary>
        /// Gets a set of <see cref="JCStandardCostCodeList" /> less then the passed in key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="take">The number to take.</param>
        /// <returns>A set of <see cref="JCStandardCostCodeList" />.</returns>
        public async Task<IEnumerable<JCStandardCostCodeList>> GetLTAsync(string key, int take)
        {
            return await Task.Run(() => _jcStandardCostCodeListRepository.GetAllJCStandardCostCodeListLTKey(key, take));
        }

        /// <summary>
        /// Gets the description, accumulate as, and cost unit description of the
        /// passed in category.
        /// </summary>
        /// <param name="category">The standard category</param>
        /// <returns>A Tuple of description, accumulate as, and cost unit description</returns>
        public async Task<Tuple<string, int, string>> GetStandardCategoryProperties(string category)
        {
            // A category that is not found gives a tuple of empty strings and 0 rather than null,
            // so callers can always read all three fields.
            var standardCategory = await Task.Run(() => _jcStandardCategoryRepository.Get(category));
            if (standardCategory != null)
            {
                // AccumulateAs is cast to int so the tuple carries a plain number, not the
                // entity's own type.
                return new Tuple<string, int, string>(standardCategory.Description,(int) standardCategory.AccumulateAs, standardCategory.CostUnitDescription);
            }
           return new Tuple<string, int, string>(string.Empty, 0, string.Empty);
        }



        /// <summary>
        /// Gets a subset of <see cref="JCStandardCostCodeList" />.
        /// </summary>
        /// <returns>A subset of <see cref="JCStandardCostCodeList" />.</returns>
        public async Task<IEnumerable<JCStandardCostCodeList>> GetSubsetAsync()
        {
            return await Task.Run(() => _jcStandardCostCodeListRepository.GetAllStandardCostCodes());
        }

        /// <summary>
        /// Removes the <see cref="JCStandardCostCode" /> specified by the key from the database.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        /// <exception cref="ArgumentNullException">key is null.</exception>
        public async Task RemoveAsync(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            // This does not call CanDeleteAsync; callers must check first if detail codes need to
            // be protected.
            await Task.Run(() => _jcStandardCostCodeRepository.Remove(key));
        }

        /// <summary>
        /// Updates the passed in standard cost code.
        /// </summary>
        /// <param name="costCode">The <see cref="JCStandardCostCode"/> to be updated.</param>
        /// <returns>A <see cref="Task"/>.</returns>
        /// <exception cref="ArgumentNullException">costCode is null.</exception>
        public async Task UpdateAsync(JCStandardCostCode costCode)
        {
            if (costCode == null)
            {
                throw new ArgumentNullException("costCode");
            }

            await Task.Run(() => _jcStandardCostCodeRepository.Update(costCode));
        }

        /// <summary>
        /// True when the given code is a group cost code and at least one other standard cost code
        /// maps to it as its group for the same section.
        /// </summary>
        internal async Task<bool> DetailCostCodesExist(string costCode)
        {
            var detailCostCodeExists = false;
            // Set by IsGroupCostCode and then used for every lookup in the loop, so all codes are
            // compared within that one section.
            var sectionNumber = 0;
            // Determine if passed in costCode is a group cost code
            if (_jcGroupCostCodeService.IsGroupCostCode(costCode, out sectionNumber))
            {
                // Check all standard cost codes to see if any have this costCode as their group cost code
                // for current section number.
                var standardCostCodes = await Task.Run(() => _jcStandardCostCodeListRepository.GetAllStandardCostCodes());
                // Every standard cost code is loaded and checked, so the cost grows with the size
                // of the whole list.
                foreach (var standardCostCode in standardCostCodes)
                {
                    // Skips the code itself, so a group code is never counted as its own detail.
                    if (standardCostCode.CostCode != costCode)
                    {
                        // if this is a group cost code then detail cost codes exist
                        var groupCostCode = _jcGroupCostCodeService.GetGroupCostCode(standardCostCode.CostCode, sectionNumber, -1);
                        if (groupCostCode == costCode)
                        {
                            detailCostCodeExists = true;
                        }
                    }
                }
            }
            return detailCostCodeExists;
        }

        /// <summary>
        /// Gets the cost code custom description.
        /// </summary>
        /// <returns>System.String.</returns>
        private async Task<string> GetCostCodeCustomDescription()
        {
            // Fetches the custom description for the cost code label.
            return await Task.Run(() => _customDescriptionService.GetCustomDescriptionAsync("[18I]"));
        }
    }
}
