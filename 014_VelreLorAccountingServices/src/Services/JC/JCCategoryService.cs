using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Properties;
using IJCMasterRepository = VelreLor.Accounting.IJCMasterRepository;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Category maintenance over job cost categories; new categories are built from a standard
    /// category.
    /// </summary>
    public class JCCategoryService : IJCCategoryService
    {
        #region Fields

        private readonly IJCMCategoryListForPJFRepository _jcmCategoryListForPjfRepository;
        private readonly IJCMCategoryRepository _jcmCategoryRepository;
        private readonly IJCCategoryServiceValidator _validator;
        private readonly IJCStandardCategoryRepository _jcmStandardCategoryRespository;
        private readonly IJCCostControlSettingsRepository _jcCostControlSettingsRepository;
        private readonly IJCMasterRepository _jcMasterRepository;
        #endregion

        #region Constructor

        /// <summary>
        /// Construct an JCCategoryService
        /// </summary>
        /// <param name="jcmCategoryRepository">Category to be saved</param>
        /// <param name="costControlSettingsRepository">CostControlSettings Repository to be checked for saving category</param>
        /// <param name="categoryListForPJFRepository">CategoryList For PJF Repository</param>
        /// <param name="standardCategoryRepository"></param>
        /// <param name="masterRepository"></param>
        /// <param name="categoryServiceValidator"></param>
        public JCCategoryService(IJCMCategoryRepository jcmCategoryRepository, IJCCostControlSettingsRepository costControlSettingsRepository,
            IJCMCategoryListForPJFRepository categoryListForPJFRepository, IJCStandardCategoryRepository standardCategoryRepository, 
            IJCMasterRepository masterRepository, IJCCategoryServiceValidator categoryServiceValidator)
        {
            _jcmCategoryRepository = jcmCategoryRepository ?? throw new ArgumentNullException("jcmCategoryRepository");
            _jcCostControlSettingsRepository = costControlSettingsRepository ?? throw new ArgumentNullException("costControlSettingsRepository");
            _jcmCategoryListForPjfRepository = categoryListForPJFRepository ?? throw new ArgumentNullException("categoryListForPJFRepository");
            _jcmStandardCategoryRespository = standardCategoryRepository ?? throw new ArgumentNullException("standardCategoryRepository");
            _jcMasterRepository = masterRepository ?? throw new ArgumentNullException("masterRepository");
            _validator = categoryServiceValidator ?? throw new ArgumentNullException("categoryServiceValidator");
        }

        #endregion

        #region IJCCategoryService Implementation

        /// <summary>
        /// Add a new category to RMS
        /// </summary>
        /// <param name="entity">JCMCategory to be added</param>
        public void Add(JCMCategory entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");

            _jcmCategoryRepository.Add(entity);
        }

        /// <summary>
        /// Determine if the given category exist in RMS
        /// </summary>
        /// <param name="key">The key Of the category</param>
        /// <returns>True if the category exist</returns>
        public bool Exists(JCMCategoryKey key)
        {
            return Get(key) != null;
        }

        /// <summary>
        /// Determine if the given category exist in RMS
        /// </summary>
        /// <param name="jcJob">The job</param>
        /// <param name="costCode">The costCode assosiated with the job</param>
        /// <param name="category">The costCode Category</param>
        /// <returns></returns>
        public bool Exists(string jcJob, string costCode, string category)
        {
            var key = new JCMCategoryKey
            {
                Job = jcJob,
                Cost_Code = costCode,
                Category = category,
            };
            return Get(key) != null;
        }

        /// <summary>
        /// Determine if the given category exist i RMSn
        /// </summary>
        /// <param name="jcJob">The job</param>
        /// <param name="extra">The extra associated with the job</param>
        /// <param name="costCode">The costCode assosiated with the job</param>
        /// <param name="category">The costCode category</param>
        /// <returns></returns>
        public bool Exists(string jcJob, string extra, string costCode, string category)
        {
            var key = new JCMCategoryKey
            {
                Job = jcJob,
                Extra = extra,
                Cost_Code = costCode,
                Category = category,
            };
            return Get(key) != null;
        }

        /// <summary>
        /// Save the given Category data
        /// </summary>
        /// <param name="categoryData">The category Data To Be Checked For Saving</param>
        public void Save(JCMCategoryKey categoryData)
        {
            
            // Validation runs before the lookup, so an invalid key fails with the validator's
            // error rather than the missing-standard-category message.
            _validator.ValidateForSave(categoryData);

            // The standard category supplies description, accumulate-as and exempt status for the
            // new job category.
            var standardCategoryData = _jcmStandardCategoryRespository.Get(categoryData?.Category);
            if (standardCategoryData == null)
            {
                throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.StandardCategoryDoesNotExist,
                    categoryData?.Category));
            }
          
                // A new category always starts Active.
                var cat = new JCMCategory
                {
                    Category = categoryData?.Category,
                    Cost_Code = categoryData?.Cost_Code,
                    Extra = categoryData?.Extra,
                    Job = categoryData?.Job,
               
                    Status = (short)JCCategoryStatus.Active,
                    Description = standardCategoryData.Description,
                    Accumulate_As = standardCategoryData.AccumulateAs,
                    Exempt_Status = standardCategoryData.ExemptStatus  
                   
                };

            // Settings record 0 decides whether the cost account is taken from the standard
            // category's account groups.
            var costSettings = _jcCostControlSettingsRepository.Get((short)0);
            if (costSettings.GL_Retrieval_Method == (short)CostAccountRetrievalMethod.StandardCategoryCostAccountCombinedWithJobCostAccountGroups
                || costSettings.GL_Retrieval_Method == (short)CostAccountRetrievalMethod.JobCostAccountGroupsOnly)
            {
                // grab cost account from category service.
                var jobFileCostAcctNum = _jcMasterRepository.GetJobDetail(categoryData?.Job).CostAccountGroup;
                // The job's group number picks the account: 1 gives CostAccountA, 2 gives B, 3
                // gives C, and 0 leaves Cost_Account null. Values outside 0 to 3 leave the account
                // unset.
                if (jobFileCostAcctNum >= 0 && jobFileCostAcctNum <= 3)
                {
                    string[] costAcctGroup = { null, standardCategoryData.CostAccountA, standardCategoryData.CostAccountB, standardCategoryData.CostAccountC };

                    cat.Cost_Account = costAcctGroup[jobFileCostAcctNum];
                }
            }

            
            // Save always adds, so saving an existing key depends on the repository's Add
            // behaviour.
            _jcmCategoryRepository.Add(cat);
        }

        /// <summary>
        /// Get the given Category Data
        /// </summary>
        /// <param name="key">The data to get the category of</param>
        /// <returns>The category</returns>
        public JCMCategory Get(JCMCategoryKey key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            return _jcmCategoryRepository.Get(key);
        }

        /// <summary>
        /// Get the list of JCM categories 
        /// </summary>
        /// <param name="jcJob">The job Of the category</param>
        /// <param name="extra">The extra</param>
        /// <param name="costCode">The cost Code associated to the category</param>
        /// <returns>A list of JCMCategories</returns>
        public IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string jcJob, string extra, string costCode)
        {
            _validator.ValidateJobExtraCostCode(jcJob, extra, costCode);

           
            var categoryList = _jcmCategoryRepository.GetListByJobAndExtraAndCostCode(jcJob, extra,
                costCode);

            // Callers always get an enumerable, never null, even when the repository returns null.
            categoryList = EmptyCategoryListIfNull(categoryList);

            return categoryList;
        }

        /// <summary>
        /// Get the list of JCM categories 
        /// </summary>
        /// <param name="jcJob">The job</param>
        /// <param name="extra">The extra</param>
        /// <param name="costCode">The cost</param>
        /// <param name="limit">The top number of categories to return</param>
        /// <returns>A list of JCMCategories</returns>
        public IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string jcJob, string extra, string costCode,
            int limit)
        {
            _validator.ValidateJobExtraCostCode(jcJob, extra, costCode);

            var categoryList = _jcmCategoryRepository.GetListByJobAndExtraAndCostCode(jcJob, extra, costCode, limit);

            categoryList = EmptyCategoryListIfNull(categoryList);

            return categoryList;
        }

        /// <summary>
        /// Get the list of JCM categories for PJF
        /// </summary>
        /// <param name="jcJob">The job</param>
        /// <param name="extra">The extra</param>
        /// <param name="costCode">The cost</param>
        /// <returns>A list of JCM Category for a PJF</returns>
        public IEnumerable<JCMCategoryListForPJF> GetListForPJFByJobAndExtraAndCostCode(string jcJob, string extra, string costCode)
        {
            _validator.ValidateJobExtraCostCode(jcJob, extra, costCode);

            var categoryList =
            _jcmCategoryListForPjfRepository.GetListByJobAndExtraAndCostCode(jcJob, extra,
                costCode);

            // Same null-to-empty rule as the non-PJF lists.
            categoryList = EmptyCategoryListForPJFIfNull(categoryList);

            return categoryList;
        }

        /// <summary>
        /// Get the list of JCM categories for PJF
        /// </summary>
        /// <param name="jcJob">The job</param>
        /// <param name="extra">The extra</param>
        /// <param name="costCode">The cost</param>
        /// <param name="limit">The top number of categories to return</param>
        /// <returns>A list of JCM Category for a PJF</returns>
        public IEnumerable<JCMCategoryListForPJF> GetListForPJFByJobAndExtraAndCostCode(string jcJob, string extra, string costCode,
            int limit)
        {
           _validator.ValidateJobExtraCostCode(jcJob, extra, costCode);


            var categoryList =
                _jcmCategoryListForPjfRepository.GetListByJobAndExtraAndCostCode(jcJob, extra, costCode, limit);

            categoryList = EmptyCategoryListForPJFIfNull(categoryList);

            return categoryList;
        }

        /// <summary>
        /// Remove a given category from RMS
        /// </summary>
        /// <param name="key">The category To Be Removed</param>
        public void Remove(JCMCategoryKey key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            _jcmCategoryRepository.Remove(key);
        }

        /// <summary>
        /// Updates a given category in RMS
        /// </summary>
        /// <param name="entity">The category To Be Updated</param>
        public void Update(JCMCategory entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            _jcmCategoryRepository.Update(entity);
        }

        #endregion

        /// <summary>
        /// Check if the categoryList is null. If it is, returns an empty IEnumerable, else return the categoryList
        /// </summary>
        /// <param name="categoryList">The list of JCM Category for PJF to be checked If Null</param>
        /// <returns>A list of JCM Category for PJF</returns>
        private IEnumerable<JCMCategoryListForPJF> EmptyCategoryListForPJFIfNull(
            IEnumerable<JCMCategoryListForPJF> categoryList)
        {
            return categoryList ?? Enumerable.Empty<JCMCategoryListForPJF>();
        }

        /// <summary>
        /// Check if the categoryList is null, if it is, return an empty IEnumerable, else return the categoryList
        /// </summary>
        /// <param name="categoryList">The list of JCM Category to be checked if null</param>
        /// <returns>A list of JCM Category</returns>
        private IEnumerable<JCMCategory> EmptyCategoryListIfNull(IEnumerable<JCMCategory> categoryList)
        {
            return categoryList ?? Enumerable.Empty<JCMCategory>();
        }
    }
}
