#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;
using VelreLor.AcctgInfrastructure.Services;
using Sage.Data.ELNETIA;

#endregion

namespace VelreLor.AccountingServices.Services.JC
{
    public class JCCostCodeService : IJCCostCodeService, ICRUDService<JCMCostCode, JCMCostCodeKey>
    {
        #region Private Constants

        private const short iSetupCostCode = 4030;

        private const short iSetupCategory = 4040;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="JCCostCodeService" /> class.
        /// </summary>
        /// <param name="costCodeRepository">The cost code repository.</param>
        /// <param name="jcmCostCodeListRepository">The jc cost code list repository.</param>
        /// <param name="jcmJobForExistenceCheckRepository">The Jcm job for existence check repository.</param>
        /// <param name="jcmExtraForExistenceCheckRepository">The jc extra for existence check repository.</param>
        /// <param name="validator">The JCMCostCode validator.</param>
        /// <param name="jcMasterRepository">JC Master repository</param>
        /// <param name="jcStandardCostCodeRepository">The standard cost code repository</param>
        /// <param name="jcStandardCategoryRepository">The standard category repository</param>
        /// <param name="jcJobCostCodeRepository">Job Cost Code repository</param>
        /// <param name="jcJobCategoryRepository">Job Cost Category repository</param>
        /// <param name="jcJobExtraRepository">Job Extra repository</param>
        /// <param name="customDescriptionsRepository">Custom descriptions repository</param>
        /// <exception cref="ArgumentNullException"></exception>
        public JCCostCodeService(
            IJCMCostCodeRepository costCodeRepository,
            IJCMCostCodeListForPJFRepository jcmCostCodeListRepository,
            IJCMJobForExistenceCheckRepository jcmJobForExistenceCheckRepository,
            IJCMExtraForExistenceCheckRepository jcmExtraForExistenceCheckRepository,
            IJCValidator<JCMCostCode, JCMCostCodeKey> validator,
            IJCMasterRepository jcMasterRepository,
            IJCStandardCostCodeRepository jcStandardCostCodeRepository,
            IJCStandardCategoryRepository jcStandardCategoryRepository,
            IJCJobCostCodeRepository jcJobCostCodeRepository,
            IJCJobCategoryRepository jcJobCategoryRepository,
            IJCJobExtraRepository jcJobExtraRepository,
            Lazy<ICustomDescriptionsRepository> customDescriptionsRepository)
        {
            _jcmCostCodeRepository = costCodeRepository ?? throw new ArgumentNullException("costCodeRepository");
            _jcmCostCodeListForPjfRepository = jcmCostCodeListRepository ?? throw new ArgumentNullException("jcmCostCodeListRepository");
            _jcmJobForExistenceCheckRepository = jcmJobForExistenceCheckRepository ?? throw new ArgumentNullException("jcmJobForExistenceCheckRepository");
            _jcmExtraForExistenceCheckRepository = jcmExtraForExistenceCheckRepository ?? throw new ArgumentNullException("jcmExtraForExistenceCheckRepository");
            _jcmCostCodeValidator = validator ?? throw new ArgumentNullException("validator");
            _jcMasterRepository = jcMasterRepository ?? throw new ArgumentNullException("jcMasterRepository");
            _jcStdCostCodeRepository = jcStandardCostCodeRepository ?? throw new ArgumentNullException("jcStandardCostCodeRepository");
            _jcStdCategoryRepository = jcStandardCategoryRepository ?? throw new ArgumentNullException("jcStandardCategoryRepository");
            _jcCostCodeRepository = jcJobCostCodeRepository ?? throw new ArgumentNullException("jcJobCostCodeRepository");
            _jcJobCategoryRepository = jcJobCategoryRepository ?? throw new ArgumentNullException("jcJobCategoryRepository");
            _jcJobExtraRepository = jcJobExtraRepository ?? throw new ArgumentNullException("jcJobExtraRepository");
            _custDesc = customDescriptionsRepository ?? throw new ArgumentNullException("customDescriptionsRepository");
        }
        #endregion

        #region Lazy Load Properties

        /// <summary>
        /// Cost Code Custom Description
        /// </summary>
        public string CostCodeCustDesc
        {
            get
            {
                if (string.IsNullOrEmpty(_ccCustDesc))
                {
                    _ccCustDesc = _custDesc.Value.ReplaceCustomDescriptions("[" + CustomDescriptions.CostCodeFormat + "F]");
                }

                return _ccCustDesc;
            }
        }

        public IList<string> ErrorMessages
        {
            get;
            internal set;
        }

        public IList<string> InformationMessages
        {
            get;
            internal set;
        }

        public IList<string> WarningMessages
        {
            get;
            internal set;
        }
        #endregion

        #region IJCMCostCodeService Members

        /// <summary>
        /// Adds a new JCMCostCode
        /// </summary>
        /// <param name="entity">The JCMCostCode to add.</param>
        /// <exception cref="ArgumentNullException"> - if entity is null.</exception>
        public void Add(JCMCostCode entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            _jcmCostCodeRepository.Add(entity);
        }

        /// <summary>
        /// Method to check to ensure that cost code entered by the user is at the correct billing level.
        /// If the cost code doesn't match the required billing level, the cost code is automatically formatted to the billing level.
        /// </summary>
        /// <param name="jcCCKey">JCJobCostCodeKey</param>
        /// <param name="userFacingTranType">User facing transaction type - Time, AP, Billing include overheads, etc</param>
        /// <param name="costCodeLevel">Cost Code Billing level</param>
        /// <param name="msg">return message</param>
        /// <returns>correct cost code that is at the correct billing level.</returns>
        public string CheckAndSetCostCodeLevel(JCJobCostCodeKey jcCCKey, string userFacingTranType, int costCodeLevel, ref Message msg)
        {
            // The formatter is rebuilt from the current session on every call. If there is no
            // session, the formatter from an earlier call is kept, and it may still be null.
            SetFormatService();

            // First, check that user has given the correct length for cost code based on the Custom Description and formatting
            string errMessage = string.Empty;

            // Rejects a cost code whose length or characters do not fit the cost code custom
            // description format. Nothing after this point runs on an entry that fails.
            if (!_custDesc.Value.IsValidEntry(CustomDescriptions.CostCodeFormat, 0, jcCCKey.CostCode, ref errMessage))
            {
                throw new DataException(errMessage);
            }

            // Unformatting and then reformatting turns the code into its canonical formatted form.
            // The section parsing and the final case-insensitive comparison depend on that form.
            jcCCKey.CostCode = _formatter.UnformatText(CustomDescriptions.CostCodeFormat, (int)CustomDescriptions.CustomDescFormatNumber.Base, jcCCKey.CostCode);
            jcCCKey.CostCode = _formatter.FormatText(CustomDescriptions.CostCodeFormat, (int)CustomDescriptions.CustomDescFormatNumber.Base, jcCCKey.CostCode);

            // Check if can parse sub sections of cost code, e.g. 1000-19010
            int nSectionCount = _formatter.GetSectionCount("JCM_MASTER_COST_CODE", "PHASE") + 1;

            msg = null;
            var lastSubSection = string.Empty;

            // Sections past costCodeLevel are replaced with zeros of the same width. Sections up
            // to the level are kept and must not be all zeros. For example, level 1 on
            // "1000-19010" builds "1000" + "00000", which formats to "1000-00000".
            for (int nIndex = 1; nIndex <= nSectionCount; nIndex++)
            {
                var subSection = _formatter.GetSection("JCM_MASTER_COST_CODE", "PHASE", nIndex, jcCCKey.CostCode);

                // Zero-filled sections are never checked for zeros, so with a level of 0 or less
                // every section is zero-filled and no exception is thrown here.
                if (nIndex > costCodeLevel)
                {
                    lastSubSection += new string('0', subSection.Length);
                }
                else
                {
                    // An all-zero first section is always rejected. An all-zero later section
                    // within the level means the entry is above the requested billing level.
                    if (_CheckForAllZeros(subSection))
                    {
                        if (nIndex == 1)
                        {
                            throw new DataException(CostCodeCustDesc + " '" + jcCCKey.CostCode + "' is not valid. The first section of the cost code must be a number greater than zero.");
                        }
                        else
                        {
                            throw new DataException(CostCodeCustDesc + " '" + jcCCKey.CostCode + "' is not valid. Enter the " + CostCodeCustDesc + " with the correct billing level.");
                        }
                    }

                    lastSubSection += subSection;
                }
            }

            // Reasons to clear last SubSection
            if (costCodeLevel <= 0)
            {
                lastSubSection = string.Empty;
                msg = new Message(CostCodeCustDesc + " entry not allowed.  Value ignored.", JCWarningCodes.CostCodeNotAllowed.ToString(), Message.MessageLevelEnum.Warning);
            }
            else
            {
                lastSubSection = _formatter.FormatText(CustomDescriptions.CostCodeFormat, (int)CustomDescriptions.CustomDescFormatNumber.Base, lastSubSection);

                // An Info message is returned only when the trimmed code differs from the entry,
                // ignoring case. When the entry already matches the level, msg stays null.
                if (string.Compare(jcCCKey.CostCode, lastSubSection, true) != 0)
                {
                    // The message text shows the job, extra and entered cost code separated by
                    // commas.
                    var ccErroMsg = jcCCKey.Job + ", " + jcCCKey.Extra + ", " + jcCCKey.CostCode;

                    msg = new Message(CostCodeCustDesc + " '" + ccErroMsg + "' was modified to the correct billing level of '" + lastSubSection + "' so it could be used for " + userFacingTranType + " activity.", JCWarningCodes.CostCodeBillingLevelFormatted.ToString(), Message.MessageLevelEnum.Info);
                }
            }

            // The value returned is the formatted cost code at the billing level, or an empty
            // string when the level is 0 or less. jcCCKey.CostCode is left holding the reformatted
            // entry, not this result.
            return lastSubSection;
        }

        /// <summary>
        /// Creates cost code
        /// </summary>
        /// <param name="Job">Associated Job number (to check and return formatted version)</param>
        /// <param name="Extra">"Associated Job-Extra number (to check and return formatted version)"</param>
        /// <param name="costCode">Selected Standard Cost Code</param>
        /// <param name="securityService"></param>
        /// <returns>Newly created Job Cost Code</returns>
        public JCMCostCodeForList CreateCostCode(ref string Job, ref string Extra, string costCode, ITaskSecurityService securityService)
        {
            // Clears both the public message lists and the private staging lists. The casts to
            // List<string> further down rely on this method having created the public lists as
            // List<string>.
            InitializeAndClearMessages();

            SetFormatService();
            JCValidationHelper validationHelper = new JCValidationHelper(_jcMasterRepository, _jcJobExtraRepository,
                                    _jcCostCodeRepository, _jcJobCategoryRepository, _jcStdCostCodeRepository, 
                                    _jcStdCategoryRepository);

            // Check if JobExtra exists
            validationHelper.ValidateJobExtra(ref Job, ref Extra);

            if (string.IsNullOrEmpty(costCode))
            {
                throw new DataException(@"You must specify a " + CostCodeCustDesc + ".\n");
            }

            // Add any warning messages
            if (validationHelper.WarningMessages != null)
            {
                ((List<string>)this.m_warningMsg).AddRange(validationHelper.WarningMessages);
            }

            // Check if job cost code already exists
            JCJobCostCode existingCostCode = validationHelper.GetFormattedCostCode(ref Job, ref Extra,
                costCode);

            JCMCostCodeForList costCodeForList;

            // Existing cost code is not null or empty
            if (existingCostCode != null && !string.IsNullOrEmpty(existingCostCode.CostCode))
            {
                this.m_infoMsg.Add(string.Format(Resources.sCostCodeAlreadyExists + "\n", CostCodeCustDesc, existingCostCode.CostCode));
                costCodeForList = new JCMCostCodeForList
                {
                    CostCode = existingCostCode.CostCode,
                    Description = existingCostCode.Description
                };
            }
            else
            {
                // Check task security
                ValidateTaskSecurity(securityService, iSetupCostCode, this.GetCostCodeTaskName());

                JCStandardCostCode stdCostCode = validationHelper.GetStandardCostCode(costCode);

                if (stdCostCode != null)
                {
                    // A standard cost code with an empty description is treated as unusable and
                    // stops creation before anything is written.
                    if (string.IsNullOrEmpty(stdCostCode.Description))
                    {
                        throw new DataException(@"Standard " + CostCodeCustDesc
                                                + " you selected is incomplete or in use. Try again later.\n");
                    }

                    costCodeForList = new JCMCostCodeForList
                    {
                        CostCode = stdCostCode.CostCode,
                        Description = stdCostCode.Description
                    };

                    // The key uses the standard table's form of the cost code, not the caller's
                    // entry.
                    JCJobCostCodeKey jcCCKey = new JCJobCostCodeKey();
                    jcCCKey.Job = Job;
                    jcCCKey.CostCode = stdCostCode.CostCode;
                    jcCCKey.Extra = Extra;

                    IJobDetail jobDetail = _jcMasterRepository.GetJobDetail(Job);
                    // When no job detail is found, nothing is written and no created message is
                    // added, but the standard code is still returned.
                    if (jobDetail != null)
                    {
                        // For a detail (non-group) code, every group code above it in the
                        // hierarchy must exist in the standard table. Missing job-level group
                        // codes are added before the detail code itself.
                        if (!stdCostCode.GroupCostCode)
                        {
                            ValidateGroupCostCode(jcCCKey, jobDetail.CostAccountGroup);
                        }

                        // A failure here throws DataException. Any group codes already added by
                        // ValidateGroupCostCode stay in place.
                        AddJobCostCode(stdCostCode, jcCCKey, jobDetail.CostAccountGroup);

                        IDictionary<string, string> categories = GetCategoriesForStandardCostCode(stdCostCode);
                        // Category add failures do not throw. They are collected in the error
                        // messages, so a created cost code can come back with some of its
                        // categories missing.
                        UpdateJobCategories(categories, stdCostCode.CostCode, Job, Extra, jobDetail.CostAccountGroup);
                        string sCostCodeCreatedMsg = string.Format(Resources.sCostCodeCreatedSuccessfully + "\n", CostCodeCustDesc, Job, Extra, costCodeForList.CostCode);
                        this.m_infoMsg.Add(sCostCodeCreatedMsg);
                    }
                }
                else
                {
                    throw new DataException(CostCodeCustDesc + " '" + costCode + "' is not in the Standard " + CostCodeCustDesc + " table.\n Either add it to this table or specify another " + CostCodeCustDesc + ".\n");
                }
            }

            // Move all Warning, Information and Error Messages to the service lists
            ((List<string>)this.WarningMessages).AddRange(this.m_warningMsg);
            ((List<string>)this.InformationMessages).AddRange(this.m_infoMsg);
            ((List<string>)this.ErrorMessages).AddRange(this.m_errorMsg);

            // Clear Message Lists
            this.m_errorMsg.Clear();
            this.m_infoMsg.Clear();
            this.m_warningMsg.Clear();

            return costCodeForList;
        }

        /// <summary>
        /// Creates cost code and category ... for Time Sheet.
        /// </summary>
        /// <param name="Job">Associated Job (to check and return formatted version)</param>
        /// <param name="Extra">Associated Job-Extra (to check and return formatted version)</param>
        /// <param name="costCode">Associated Job-Extra-"Cost code (to check and return formatted version)</param>
        /// <param name="Category">Selected Job-Extra-CostCode-Category</param>
        /// <param name="securityService"></param>
        /// <returns>Validated Category</returns>
        public string CreateCostCodeAndCategory(ref string Job, ref string Extra, ref string costCode, string Category, ITaskSecurityService securityService)
        {
            // CreateCostCode clears the lists again and publishes its own messages. The category
            // messages staged below are appended after them.
            InitializeAndClearMessages();

            // costCode is replaced with the created or existing code's value, so later lookups and
            // the caller use that form.
            costCode = CreateCostCode(ref Job, ref Extra, costCode, securityService).CostCode;

            if (string.IsNullOrEmpty(Category))
            {
                throw new DataException(@"You must specify a Category.\n");
            }

            // Check if job category already exists
            JCValidationHelper validationHelper = new JCValidationHelper(_jcMasterRepository, _jcJobExtraRepository,
                                    _jcCostCodeRepository, _jcJobCategoryRepository, _jcStdCostCodeRepository,
                                    _jcStdCategoryRepository);

            // A non-empty result means the category already exists for this job, extra and cost
            // code.
            string formattedCategory = validationHelper.GetValidatedCategory(Job, Extra, costCode, Category);

            if (!string.IsNullOrEmpty(formattedCategory))
            {
                // Category exists
                this.m_infoMsg.Add(@"Category '" + formattedCategory + "' already exists.\n");
            }
            else
            {
                // Check task security
                ValidateTaskSecurity(securityService, iSetupCategory, @"JC > Setup Categories");

                JCStandardCategory stdCategory = validationHelper.GetStandardCategory(Category);

                if (stdCategory != null)
                {
                    // A standard category with an empty description is treated as unusable and
                    // stops creation.
                    if (string.IsNullOrEmpty(stdCategory.Description))
                    {
                        throw new DataException(@"Standard Category you selected is incomplete or in use. Try again later.\n");
                    }

                    // Add must be Job dependent
                    // First, check to see if we already have the job category.
                   
                    formattedCategory = stdCategory.Category;

                    IJobDetail jobDetail = _jcMasterRepository.GetJobDetail(Job);
                    if (jobDetail != null)
                    {
                        JCJobCategoryKey key = new JCJobCategoryKey();
                        key.Category = stdCategory.Category;
                        key.CostCode = costCode;
                        key.Job = Job;
                        key.Extra = Extra;

                        // The category is added only if it is not already on the job. If it
                        // exists, the standard category value is still returned, with no message.
                        if (GetJobCategory(key) == null)
                        {
                            // A null unit description makes AddJobCategory take the standard
                            // category's own cost unit description.
                            AddJobCategory(stdCategory, Job, costCode, null, Extra, jobDetail.CostAccountGroup);

                            this.m_infoMsg.Add(string.Format(Resources.sCategoryCreatedSuccessfully + "\n", Job, Extra, costCode, stdCategory.Category));
                            
                            formattedCategory = stdCategory.Category;
                        }
                    }
                }
                else
                {
                    if (stdCategory == null)
                    {
                        throw new DataException(@"Category '" + Category + "' is not in the Standard Category table.\nEither add it to this table or specify another category.\n");
                    }
                }
            }

            // Move all Warning, Information and Error Messages to the service lists
            ((List<string>)this.WarningMessages).AddRange(this.m_warningMsg);
            ((List<string>)this.InformationMessages).AddRange(this.m_infoMsg);
            ((List<string>)this.ErrorMessages).AddRange(this.m_errorMsg);

            return formattedCategory;
        }

        /// <summary>
        /// Checks to see that a JCMCostCode with a given key exists in the datastore.
        /// </summary>
        /// <param name="key">A JCMCostCodeKey that represents a JCMCostCode.</param>
        /// <returns>true if JCMCostCode exists in datastore otherwise false</returns>
        public bool Exists(JCMCostCodeKey key)
        {
            // Existence is a full Get, so it costs the same as reading the record.
            return Get(key) != null;
        }

        /// <summary>
        /// Checks to see that a JCMCostCode with a given information exists in the datastore.
        /// </summary>
        /// <param name="job">Job number associated with a JCMCostCode.</param>
        /// <param name="extra">Job-Extra number associated with a JCMCostCode.</param>
        /// <param name="costCode">CostCode associated with JCMCostCode.</param>
        /// <returns>true if JCMCostCode exists in datastore otherwise false</returns>
        public bool Exists(string job, string extra, string costCode)
        {
            var key = new JCMCostCodeKey {Job = job, Extra = extra, CostCode = costCode };
            return Get(key) != null;
        }

        /// <summary>
        /// Extra is left unset on the key, so the result depends on how the repository treats a key
        /// without an extra.
        /// </summary>
        public bool Exists(string job, string costCode)
        {
            var key = new JCMCostCodeKey { Job = job, CostCode = costCode };
            return Get(key) != null;
        }

        /// <summary>
        /// Gets a JCMCostCode with a given key
        /// </summary>
        /// <param name="key">A JCMCostCodeKey that represents a JCMCostCode.</param>
        /// <returns>The requested JCMCostCode</returns>
        /// <exception cref="ArgumentNullException"> - if key is null.</exception>
        public JCMCostCode Get(JCMCostCodeKey key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            return _jcmCostCodeRepository.Get(key);
        }

        /// <summary>
        /// Gets list of categories based upon list of technical unit descriptions
        /// </summary>
        /// <param name="stdCostCode">Standard job cost code</param>
        /// <returns>List of categories</returns>
        public IDictionary<string, string> GetCategoriesForStandardCostCode(JCStandardCostCode stdCostCode)
        {
            // Keys are category codes and values are the matching unit descriptions, taken from
            // slots 1 to 12 in order. Empty slots are skipped. Dictionary.Add throws
            // ArgumentException if the same category appears in two slots.
            IDictionary<string, string> lstTechDesc = new Dictionary<string, string>();

            if (stdCostCode != null)
            {
                if (!string.IsNullOrEmpty(stdCostCode.Category1))
                {
                    lstTechDesc.Add(stdCostCode.Category1, stdCostCode.UnitDescription1);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category2))
                {
                    lstTechDesc.Add(stdCostCode.Category2, stdCostCode.UnitDescription2);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category3))
                {
                    lstTechDesc.Add(stdCostCode.Category3, stdCostCode.UnitDescription3);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category4))
                {
                    lstTechDesc.Add(stdCostCode.Category4, stdCostCode.UnitDescription4);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category5))
                {
                    lstTechDesc.Add(stdCostCode.Category5, stdCostCode.UnitDescription5);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category6))
                {
                    lstTechDesc.Add(stdCostCode.Category6, stdCostCode.UnitDescription6);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category7))
                {
                    lstTechDesc.Add(stdCostCode.Category7, stdCostCode.UnitDescription7);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category8))
                {
                    lstTechDesc.Add(stdCostCode.Category8, stdCostCode.UnitDescription8);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category9))
                {
                    lstTechDesc.Add(stdCostCode.Category9, stdCostCode.UnitDescription9);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category10))
                {
                    lstTechDesc.Add(stdCostCode.Category10, stdCostCode.UnitDescription10);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category11))
                {
                    lstTechDesc.Add(stdCostCode.Category11, stdCostCode.UnitDescription11);
                }

                if (!string.IsNullOrEmpty(stdCostCode.Category12))
                {
                    lstTechDesc.Add(stdCostCode.Category12, stdCostCode.UnitDescription12);
                }
            }

            return lstTechDesc;
        }

        /// <summary>
        /// Gets category from standard category repository
        /// </summary>
        /// <param name="category">Standard Category</param>
        /// <returns>Category details</returns>
        public JCStandardCategory GetCategoryFromStandardCategory(string category)
        {
            return _jcStdCategoryRepository.Get(category);
        }

        /// <summary>
        /// Gets all JCMCostCodes by Job
        /// </summary>
        /// <param name="jcJob">Job to query</param>
        /// <returns>An IEnumerable(of JCMCostCode) containing all JCMCostCode entries for that job</returns>
        /// <exception cref="ArgumentNullException"> - if jcJob is null.</exception>
        /// <exception cref="ArgumentException"> - if job is not valid JC job.</exception>
        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMCostCode> GetListByJob(string jcJob)
        {
            // Throws ArgumentNullException for a null job and ArgumentException for an invalid or
            // unknown job, before any query runs.
            CheckJob(jcJob);

            IEnumerable<JCMCostCode> jcmCostCode = _jcmCostCodeRepository.GetListByJob(jcJob);
            // Callers always get a non-null sequence, which may be empty.
            jcmCostCode = this.EmptyCostCodeListIfNull(jcmCostCode);

            return jcmCostCode;
        }

        /// <summary>
        /// Gets all JCMCostCodes by Job
        /// </summary>
        /// <param name="jcJob">Job to query</param>
        /// <returns>An IEnumerable(of JCMCostCode) containing all JCMCostCode entries for that job</returns>
        /// <exception cref="ArgumentNullException"> - if jcJob is null.</exception>
        /// <exception cref="ArgumentException"> - if job is not valid JC job.</exception>
        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMCostCode> GetListByJob(string jcJob, int limit)
        {
            CheckJob(jcJob);

            IEnumerable<JCMCostCode> jcmCostCode = _jcmCostCodeRepository.GetListByJob(jcJob, limit);
            jcmCostCode = this.EmptyCostCodeListIfNull(jcmCostCode);

            return jcmCostCode;
        }

        /// <summary>
        /// Gets all JCMCostCodes by Job, Extra, and Group Cost Code
        /// </summary>
        /// <param name="job">Job to query</param>
        /// <param name="extra">Extra to query</param>
        /// <param name="groupcostcode">Group Cost Code to query</param>
        /// <returns>An IEnumerable(of JCMCostCode) containing all JCMCostCode entries for that job, extra, and group cost code</returns>
        /// <exception cref="ArgumentNullException"> - if jcJob, extra, or group cost code are null.</exception>
        /// <exception cref="ArgumentException"> - if job and/or extra are not valid JC job and/or extra.</exception>
        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode)
        {
            // An empty or null extra skips the extra existence check. Only the job is checked in
            // that case.
            CheckJobAndExtra(job, extra);

            IEnumerable<JCMCostCode> jcmCostCode = _jcmCostCodeRepository.GetListByJobAndExtraAndGroupCostCode(job, extra, groupcostcode);
            jcmCostCode = this.EmptyCostCodeListIfNull(jcmCostCode);

            return jcmCostCode;
        }

        /// <summary>
        /// Gets all JCMCostCodes by Job, Extra, and Group Cost Code
        /// </summary>
        /// <param name="job">Job to query</param>
        /// <param name="extra">Extra to query</param>
        /// <param name="groupcostcode">Group Cost Code to query</param>
        /// <returns>An IEnumerable(of JCMCostCode) containing all JCMCostCode entries for that job, extra, and group cost code</returns>
        /// <exception cref="ArgumentNullException"> - if jcJob, extra, or group cost code are null.</exception>
        /// <exception cref="ArgumentException"> - if job and/or extra are not valid JC job and/or extra.</exception>
        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode, int limit)
        {
            CheckJobAndExtra(job, extra);

            IEnumerable<JCMCostCode> jcmCostCode = _jcmCostCodeRepository.GetListByJobAndExtraAndGroupCostCode(job, extra, groupcostcode, limit);
            jcmCostCode = this.EmptyCostCodeListIfNull(jcmCostCode);

            return jcmCostCode;
        }

        /// <summary>
        /// Gets all JCMCostCodes by JCMCostCodeListForPJF
        /// </summary>
        /// <param name="jcJob">Job to query</param>
        /// <param name="extra">Extra to query </param>
        /// <returns>An IEnumerable(of JCMCostCodeListForPJF) containing all JCMCostCodeListForPJF entries for that job and extra, and group cost code false</returns>
        /// <exception cref="ArgumentNullException"> - if jcJob, extra are null.</exception>
        /// <exception cref="ArgumentException"> - if job and extra are not valid JC job and extra.</exception>
        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMCostCodeListForPJF> GetListForPJFByJobAndExtraWhereGroupCostCodeFalse(string jcJob, string extra)
        {
            CheckJobAndExtra(jcJob, extra);

           // Only non-group cost codes are listed, because the group flag is fixed to false.
           IEnumerable<JCMCostCodeListForPJF> jcmCostCodeListForPjf =
                _jcmCostCodeListForPjfRepository.GetListByJobAndExtraAndGroupCostCode(jcJob, extra, false);
            jcmCostCodeListForPjf = this.EmptyCostCodeListIfNull(jcmCostCodeListForPjf);

            return jcmCostCodeListForPjf;
        }

        /// <summary>
        /// Gets all JCMCostCodes by JCMCostCodeListForPJF
        /// </summary>
        /// <param name="jcJob">Job to query</param>
        /// <param name="extra">Extra to query </param>
        /// <returns>An IEnumerable(of JCMCostCodeListForPJF) containing all JCMCostCodeListForPJF entries for that job and extra, and group cost code false</returns>
        /// <exception cref="ArgumentNullException"> - if jcJob, extra are null.</exception>
        /// <exception cref="ArgumentException"> - if job and extra are not valid JC job and extra.</exception>
        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMCostCodeListForPJF> GetListForPJFByJobAndExtraWhereGroupCostCodeFalse(string jcJob, string extra, int limit)
        {
            CheckJobAndExtra(jcJob, extra);

            IEnumerable<JCMCostCodeListForPJF> jcmCostCodeListForPjf = _jcmCostCodeListForPjfRepository.GetListByJobAndExtraAndGroupCostCode(jcJob, extra, false, limit);
            jcmCostCodeListForPjf = this.EmptyCostCodeListIfNull(jcmCostCodeListForPjf);
            return jcmCostCodeListForPjf;
        }

        /// <summary>
        /// Validate if category exists, otherwise create Job Category
        /// </summary>
        /// <param name="job">Job number (to check and return formatted version)</param>
        /// <param name="extra">Job extra number (to check and return formatted version)</param>
        /// <param name="costCode">"Cost code number (to check and return formatted version)</param>
        /// <param name="category">Category number</param>
        /// <param name="informationalMsg">Informational message list</param>
        /// <param name="bAddCCStruct"> Indicates if the cost code structure should be added </param>
        /// <returns>Validated Category</returns>
        public string GetValidCategory(ref string job, ref string extra, ref string costCode, string category, ref IList<string> informationalMsg, bool bAddCCStruct)
        {
            // The caller's list is replaced with a new list on every call, even when nothing is
            // added to it.
            List<string> infoMessages = new List<string>();
            informationalMsg = infoMessages;

            JCValidationHelper validationHelper = new JCValidationHelper(_jcMasterRepository, _jcJobExtraRepository,
                                    _jcCostCodeRepository, _jcJobCategoryRepository, _jcStdCostCodeRepository, 
                                    _jcStdCategoryRepository);

            // Trim leading white space
            var trimmedCategory = category.TrimStart();
            if (trimmedCategory.Length == 0)
            {
                return trimmedCategory;
            }

            // Check if job category already exists
            String formattedCategory = validationHelper.GetValidatedCategory(job, extra, costCode, category);

            if (!string.IsNullOrEmpty(formattedCategory))
            {
                return formattedCategory;
            }
            else
            {
                // Verify if category usage is set to predetermined
                if (JobCostControls().CategoryUsage == JCCategoryUsage.Mandatory)
                {
                    if (!bAddCCStruct)
                    {
                        throw new DataException(@"Category '" + job + ", " + extra + ", " + costCode + ", " + category + "' does not exist. Enter a valid Category.\n");
                    }

                    // Creates category
                    formattedCategory = CreateCostCodeAndCategory(ref job, ref extra,
                    ref costCode, category, new TaskSecurityService());

                    if (this.InformationMessages != null)
                    {
                        // Only the category created message is passed back to the caller. Cost
                        // code messages from the same call are dropped.
                        string sCategoryMsg = string.Format(Resources.sCategoryCreatedSuccessfully + "\n", job, extra, costCode, formattedCategory);

                        infoMessages.AddRange(this.InformationMessages.Where(message => message.Contains(sCategoryMsg)));
                    }
                }
                else
                {
                    formattedCategory = string.Empty;
                }
            }

            if (this.InformationMessages != null)
            {
                // The service's information messages are cleared on every path that gets here, so
                // they do not carry over into the next call.
                this.InformationMessages.Clear();
            }

            return formattedCategory;
        }

        /// <summary>
        /// Validate cost code, Add if cost code struce feature enabled (If it doesn't exist),
        /// otherwise send error message to screen 
        /// </summary>
        /// <param name="jcJob">Associated Job number (to check and return formatted version)</param>
        /// <param name="extra">"Associated Job-Extra number (to check and return formatted version)"</param>
        /// <param name="costCode">Selected Standard Cost Code</param>
        /// <param name="informationalMsg">Informational message list</param>
        /// <param name="bAddCCStruct">Indicates if the cost code structure should be added</param>
        /// <returns>Job Cost Commitment</returns>
        public JCMCostCodeForList GetValidCostCode(ref string jcJob, ref string extra, string costCode, ref IList<string> informationalMsg, bool bAddCCStruct)
        {
            List<string> infoMessages = new List<string>();
            informationalMsg = infoMessages;

            JCValidationHelper validationHelper = new JCValidationHelper(_jcMasterRepository, _jcJobExtraRepository,
                                    _jcCostCodeRepository, _jcJobCategoryRepository, _jcStdCostCodeRepository,
                                    _jcStdCategoryRepository);

            // Null, empty and whitespace-only cost codes are rejected before any lookup.
            if (string.IsNullOrWhiteSpace(costCode))
            {
                throw new DataException(CostCodeCustDesc + "'" + costCode + "' is not valid.");
            }

            // Get existing Job Cost Code
            JCJobCostCode jcJobCostCode = validationHelper.GetFormattedCostCode(ref jcJob, ref extra, costCode);

            if (jcJobCostCode != null)
            {
                return new JCMCostCodeForList
                {
                    CostCode = jcJobCostCode.CostCode,
                    Description = jcJobCostCode.Description
                };
            }

            // Without bAddCCStruct, a missing cost code is an error rather than being created.
            if (!bAddCCStruct)
            {
                throw new DataException(CostCodeCustDesc + " '" + jcJob + ", " + extra + ", " + costCode + "' does not exist. Enter a valid " + CostCodeCustDesc + ".\n");
            }

            JCMCostCodeForList jcMCostCodeForList = CreateCostCode(ref jcJob, ref extra, costCode, new TaskSecurityService());

            if (this.InformationMessages != null)
            {
                // All information messages from creation, including an already-exists message, are
                // passed to the caller and then cleared from the service.
                infoMessages.AddRange(this.InformationMessages);

                // Clear Informational Messages
                this.InformationMessages.Clear();
            }

            return jcMCostCodeForList;
        }

        /// <summary>
        /// Initialize Category entity
        /// </summary>
        /// <param name="emptyCategory">JC Job Category</param>
        public void InitializeCategory(out JCJobCategory emptyCategory)
        {
            // These defaults are set before the repository Initialize, which may change them.
            // AddJobCategory overwrites the key, description, status, account and exempt status
            // afterwards.
            emptyCategory = new JCJobCategory()
            {
                Job = string.Empty,
                CostCode = string.Empty,
                Extra = string.Empty,
                Category = string.Empty,
                Status = 1,
                AccumulateAs = 1,
                ExemptStatus = "Taxable"
            };

            this._jcJobCategoryRepository.Initialize(emptyCategory);
        }

        /// <summary>
        /// Initialize Cost code entity to be modified further and added to store
        /// </summary>
        /// <param name="emptyCostCode">JC Job Cost Code</param>
        public void InitializeCostCode(out JCJobCostCode emptyCostCode)
        {
            // These defaults are set before the repository Initialize. AddJobCostCode overwrites
            // most of them from the standard cost code.
            emptyCostCode = new JCJobCostCode()
            {
                Job = string.Empty,
                CostCode = string.Empty,
                Extra = string.Empty,
                Status = 1,
                AccumulateAs = 1,
                ExemptStatus = "Taxable"
            };

            this._jcCostCodeRepository.Initialize(emptyCostCode);
        }

        /// <summary>
        /// Removes an JCMCostCode
        /// </summary>
        /// <param name="key">A JCMCostCodeKey representing the JCMCostCode to remove.</param>
        /// <exception cref="ArgumentNullException"> - if key is null.</exception>
        public void Remove(JCMCostCodeKey key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            _jcmCostCodeRepository.Remove(key);
        }

        public void SetFormatService()
        {
            ELNETIASession sess = ELNETIASessionFactory.GetELNETIASession();

            if (sess != null)
            {
                _formatter = new Business.ELNETIA.FormattingService(sess.CompanyDataFolder, sess.UserName, sess.Password);
            }
        }

        /// <summary>
        /// Updatess an JCMCostCode
        /// </summary>
        /// <param name="entity">The JCMCostCode to update.</param>
        /// <exception cref="ArgumentNullException"> - if entity is null.</exception>
        public void Update(JCMCostCode entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            _jcmCostCodeRepository.Update(entity);
        }

        /// <summary>
        /// Verifies that costCode is at the level specified in nGroupLevel
        /// </summary>
        /// <param name="costCode">Cost code to validate</param>
        /// <param name="nGroupLevel">level for the cost code</param>
        public void ValidateCostCodeLevelIsCorrect(string costCode, int nGroupLevel)
        {
            // Same format check and canonical reformatting as CheckAndSetCostCodeLevel. Only the
            // local copy of costCode is changed.
            SetFormatService();

            // First, check that user has given the correct length for cost code based on the Custom Description and formatting
            string errMessage = string.Empty;

            if (!_custDesc.Value.IsValidEntry(CustomDescriptions.CostCodeFormat, 0, costCode, ref errMessage))
            {
                throw new DataException(errMessage);
            }

            costCode = _formatter.UnformatText(CustomDescriptions.CostCodeFormat, (int)CustomDescriptions.CustomDescFormatNumber.Base, costCode);
            costCode = _formatter.FormatText(CustomDescriptions.CostCodeFormat, (int)CustomDescriptions.CustomDescFormatNumber.Base, costCode);

            // Pass the cost code along to the format service to get the count,
            // which are the number of sections of the cost code, e.g. 1000-19010, 2 sections.
            int nGroupLevlCount = nGroupLevel;
            // Here the loop runs to GetSectionCount() + 1, the same number of sections
            // CheckAndSetCostCodeLevel walks.
            int nSectionCount = _formatter.GetSectionCount("JCM_MASTER_COST_CODE", "PHASE");

            // When the format reports no sections, no level check is done.
            if (nSectionCount == 0)
            {
                return;
            }

            // A level of 0 means every section must be non-zero.
            if (nGroupLevlCount == 0)
            {
                nGroupLevlCount = nSectionCount + 1;
            }

            for (int nIndex = 1; nIndex <= nSectionCount + 1; nIndex++)
            {
                var subSection = _formatter.GetSection("JCM_MASTER_COST_CODE", "PHASE", nIndex, costCode);

                // Sections up to the level must be non-zero and sections past it must be all
                // zeros. For example, at level 1, "1000-00000" passes and "1000-19010" fails.
                if ((nIndex <= nGroupLevlCount && _CheckForAllZeros(subSection)) || (nIndex > nGroupLevlCount && !_CheckForAllZeros(subSection)))
                {
                    // need to get the name
                    var costCodeGroup = _custDesc.Value.GetSectionDescription(CustomDescriptions.CostCodeFormat, nGroupLevlCount, null);
                    if (string.IsNullOrWhiteSpace(costCodeGroup))
                    {
                        throw new DataException(CostCodeCustDesc + " '" + costCode + "' is not valid. The " + CostCodeCustDesc + " must include a lower section.");
                    }
                    throw new DataException(CostCodeCustDesc + " '" + costCode + "' is not valid. The " + CostCodeCustDesc + " must include the " + costCodeGroup + ".");
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Check to see if a substring string is all zeros.
        /// </summary>
        /// <param name="subSection">Characters to check</param>
        /// <returns>True, if all zeroes. False, otherwise.</returns>
        private bool _CheckForAllZeros(string subSection)
        {
            // Verify each character
            for (int nIndex = 0; nIndex < subSection.Length; nIndex++)
            {
                // An empty string returns true, so an empty section counts as all zeros.
                if (subSection[nIndex] != '0')
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds a job category to repository
        /// </summary>
        /// <param name="category">Category to be added</param>
        /// <param name="Job">Job Number</param>
        /// <param name="costCode">Cost code Number</param>
        /// <param name="costUnitDesc">Cost Unit Description</param>
        /// <param name="Extra">Extra number</param>
        /// <param name="costAccountGroup">Cost Account group</param>
        private void AddJobCategory(JCStandardCategory category, string Job, string costCode,
            string costUnitDesc, string Extra, short costAccountGroup)
        {
            JCJobCategory jcCategory = new JCJobCategory();

            JCJobCategoryKey key = new JCJobCategoryKey();

            InitializeCategory(out jcCategory);

            key.Job = Job;
            key.Extra = Extra;
            key.CostCode = costCode;
            key.Category = category.Category;
            jcCategory.PrimaryKey = key;
            jcCategory.Job = Job;
            jcCategory.CostCode = costCode;
            jcCategory.Extra = Extra;
            jcCategory.Category = category.Category;
            jcCategory.Description = category.Description;
            jcCategory.Status = (short)JCStatus.Open;
            jcCategory.AccumulateAs = category.AccumulateAs;

            // A unit description from the standard cost code's category slot takes priority over
            // the standard category's own description.
            jcCategory.CostUnitDescription = costUnitDesc != null ? costUnitDesc : category.CostUnitDescription;

            // The job's cost account group picks the A, B or C account. Any other value falls back
            // to A.
            switch (costAccountGroup)
            {
                case (short)JCCostAccountGroup.A:
                    jcCategory.CostAccount = category.CostAccountA;
                    break;
                case (short)JCCostAccountGroup.B:
                    jcCategory.CostAccount = category.CostAccountB;
                    break;
                case (short)JCCostAccountGroup.C:
                    jcCategory.CostAccount = category.CostAccountC;
                    break;
                default:
                    jcCategory.CostAccount = category.CostAccountA;
                    break;
            }

            jcCategory.ExemptStatus = category.ExemptStatus;

            // Add category
            try
            {
                // A failed add is recorded as an error message and does not stop the remaining
                // categories from being added.
                this._jcJobCategoryRepository.Add(jcCategory);
            }
            catch (Exception ex)
            {
                string errMsg = @"Category '" + jcCategory.Category + "' could not be added.\n" + ex.Message;
                this.m_errorMsg.Add(errMsg);
            }
        }
        
        /// <summary>
        /// Adds a job cost code to repository
        /// </summary>
        /// <param name="stdCostCode">Standard cost code</param>
        /// <param name="key">JC Job cost code key</param>
        /// <param name="costAccountGroup">Cost account group</param>
        private void AddJobCostCode(JCStandardCostCode stdCostCode, JCJobCostCodeKey key, short costAccountGroup)
        {
            JCJobCostCode jcCCode = new JCJobCostCode();

            InitializeCostCode(out jcCCode);

            // The caller's key object is attached to the entity as its primary key.
            jcCCode.PrimaryKey = key;
            jcCCode.Job = key.Job;
            jcCCode.CostCode = stdCostCode.CostCode;
            jcCCode.Extra = key.Extra;
            jcCCode.Description = stdCostCode.Description;
            jcCCode.Status = (short)JCStatus.Open;
            jcCCode.GroupCostCode = stdCostCode.GroupCostCode;
            jcCCode.SendCosttoBillings = stdCostCode.SendCosttoBillings;
            jcCCode.AccumulateAs = stdCostCode.AccumulateAs;
            jcCCode.CostUnitDescription = stdCostCode.CostUnitDescription;
            jcCCode.ProductionUnitDesc = stdCostCode.ProductionUnitDesc;
            jcCCode.ExemptStatus = stdCostCode.ExemptStatus;
            jcCCode.UseEmplWorkStateLocal = stdCostCode.UseEmployeeWorkState;
            // Same A/B/C account choice as for categories, with A as the fallback.
            switch (costAccountGroup)
            {
                case (short)JCCostAccountGroup.A:
                    jcCCode.CostAccount = stdCostCode.CostAccountA;
                    break;
                case (short)JCCostAccountGroup.B:
                    jcCCode.CostAccount = stdCostCode.CostAccountB;
                    break;
                case (short)JCCostAccountGroup.C:
                    jcCCode.CostAccount = stdCostCode.CostAccountC;
                    break;
                default:
                    jcCCode.CostAccount = stdCostCode.CostAccountA;
                    break;
            }

            // Add costcode
            try
            {
                this._jcCostCodeRepository.Add(jcCCode);
            }
            catch (Exception ex)
            {
                // Unlike category adds, a failed cost code add throws DataException and stops
                // creation.
                throw new DataException(CostCodeCustDesc + " '" + jcCCode.CostCode + "' could not be added.\n" + ex.Message);
            }
        }

        /// <summary>
        /// Validates a job
        /// </summary>
        /// <param name="job">The job number</param>
        private void CheckJob(string job)
        {
            string companyNameFromProfile = "[[COMPANYNAMEHERE]]";
            if (job == null)
            {
                throw new ArgumentNullException("job");
            }

            // The job is checked for a valid format before it is checked for existence.
            if (!_jcmCostCodeValidator.IsFieldValid("Job", job))
            {
                throw new ArgumentException("JobID is not valid");
            }

            if (!_jcmJobForExistenceCheckRepository.Exists(job))
            {
                throw new ArgumentException("Job " + job + " Not found in " + companyNameFromProfile);
            }
        }

        /// <summary>
        /// Validates a job and extra
        /// </summary>
        /// <param name="job">The job number</param>
        /// <param name="extra">The job Extra number</param>
        private void CheckJobAndExtra(string job, string extra)
        {
            CheckJob(job);

            // An empty or null extra means no extra is required, so only the job is checked.
            if (!string.IsNullOrEmpty(extra))
            {
                if (!_jcmExtraForExistenceCheckRepository.Exists(job, extra))
                {
                    throw new ArgumentException("Extra " + extra + " Not found for job " + job);
                }
            }
        }

        /// <summary>
        /// Creates empty cost code collection if costcodeList is null
        /// </summary>
        /// <typeparam name="T">Type of list</typeparam>
        /// <param name="costCodeList">cost code list</param>
        /// <returns>cost code list</returns>
        private IEnumerable<T> EmptyCostCodeListIfNull<T>(IEnumerable<T> costCodeList)
        {
            // Replaces a null repository result with an empty sequence.
            return costCodeList ?? Enumerable.Empty<T>();
        }

        /// <summary>
        /// Gets  cost from standard cost code repository
        /// </summary>
        /// <param name="costCode">Standard Cost Code</param>
        /// <returns>Cost Code Details</returns>
        private JCStandardCostCode GetCostCodeFromStandardCostCode(string costCode)
        {
            return _jcStdCostCodeRepository.Get(costCode);
        }

        /// <summary>
        /// Gets cost code task name
        /// </summary>
        /// <returns>Cost code task name</returns>
        private string GetCostCodeTaskName()
        {
            if (this._custDesc != null)
            {
                // The task name comes from the custom description for cost codes and matches the
                // name used in the access error.
                return this._custDesc.Value.ReplaceCustomDescriptions("JC > Setup [" + CustomDescriptions.CostCodeFormat + "PI]");
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets group cost codes based upon hierarchy
        /// </summary>
        /// <param name="costCode">Cost code</param>
        /// <returns>Group cost codes</returns>
        private IList<string> GetGroupCostCodes(string costCode)
        {
            // The formatter is created only if none exists yet, so a formatter set by an earlier
            // call is reused.
            if (this._formatter == null)
            {
                SetFormatService();
            }

            int nSectionCount = _formatter.GetSectionCount("JCM_MASTER_COST_CODE", "PHASE") + 1;
            int iLastSection = 0;

            IList<string> lstGroupCostCodes = new List<string>();

            int nNumOfGroupsRemaining = 0;

            // Builds one code per section above the last, zeroing one more trailing section each
            // pass. With 3 sections, "10-20-30" gives "10-20-00" and then "10-00-00". With 2
            // sections, "1000-19010" gives only "1000-00000".
            while (lstGroupCostCodes.Count < nSectionCount - 1)
            {
                string strGroup = string.Empty;

                for (int nIndex = 1; nIndex <= nSectionCount; nIndex++)
                {
                    iLastSection = nSectionCount - nNumOfGroupsRemaining;
                    var subSection = _formatter.GetSection("JCM_MASTER_COST_CODE", "PHASE", nIndex, costCode);

                    if (nIndex < iLastSection)
                    {
                        strGroup += subSection;
                    }
                    else
                    {
                        strGroup += new string('0', subSection.Length);
                    }
                }

                // Each group code is formatted so it matches the key form used in the standard
                // table.
                strGroup = _formatter.FormatText(CustomDescriptions.CostCodeFormat, (int)CustomDescriptions.CustomDescFormatNumber.Base, strGroup);
                lstGroupCostCodes.Add(strGroup);

                nNumOfGroupsRemaining++;
            }

            return lstGroupCostCodes;
        }

        /// <summary>
        /// Gets group standard cost codes based upon group cost codes
        /// </summary>
        /// <param name="groupCostCodes">Group cost codes</param>
        /// <returns>Group standard cost codes</returns>
        private IList<JCStandardCostCode> GetGroupStdCC(IList<string> groupCostCodes)
        {
            IList<JCStandardCostCode> lstStdCC = new List<JCStandardCostCode>();

            foreach (string strCC in groupCostCodes)
            {
                JCStandardCostCode stdCC = GetCostCodeFromStandardCostCode(strCC);

                // One missing group in the standard table stops the whole creation, before any
                // group code is written.
                if (stdCC == null)
                {
                    throw new DataException(" Corresponding group " + CostCodeCustDesc + " '" + strCC + "' is not in the Standard " + CostCodeCustDesc + " table.\n Either add it to this table or specify another " + CostCodeCustDesc + ".\n");
                }

                lstStdCC.Add(stdCC);
            }

            return lstStdCC;
        }

        /// <summary>
        /// Gets Job category based upon key
        /// </summary>
        /// <param name="key">Key to be used to find cost category</param>
        /// <returns>Job category</returns>
        private JCJobCategory GetJobCategory(JCJobCategoryKey key)
        {
            return _jcJobCategoryRepository.Get(key);
        }

        /// <summary>
        /// Gets Job cost code based upon key
        /// </summary>
        /// <param name="key">Key to be used to find cost code</param>
        /// <returns>Job cost code</returns>
        private JCJobCostCode GetJobCostCode(JCJobCostCodeKey key)
        {
            return _jcCostCodeRepository.Get(key);
        }

        /// <summary>
        /// Instantiates lists of strings for messages and clears any content
        /// </summary>
        private void InitializeAndClearMessages()
        {
            // All three public lists are created together, so only the warning list is checked for
            // null.
            if (WarningMessages == null)
            {
                this.WarningMessages = new List<string>();
                this.InformationMessages = new List<string>();
                this.ErrorMessages = new List<string>();
            }
            else
            {
                this.WarningMessages.Clear();
                this.InformationMessages.Clear();
                this.ErrorMessages.Clear();
            }

            this.m_errorMsg.Clear();
            this.m_infoMsg.Clear();
            this.m_warningMsg.Clear();
        }

        /// <summary>
        /// Gets Cost cost controls
        /// </summary>
        /// <returns>job cost controls</returns>
        private IJCCostControls JobCostControls()
        {
            // Cost controls are read once and cached for the lifetime of this service instance.
            if (_jcHeaderCostControls == null)
            {
                _jcHeaderCostControls = _jcMasterRepository.GetJobCostControls();
            }

            return _jcHeaderCostControls;
        }

        /// <summary>
        /// Adds job cost categories based upon category list
        /// </summary>
        /// <param name="categories">List of categories</param>
        /// <param name="CostCode">Cost code</param>
        /// <param name="job">Job number</param>
        /// <param name="extra">Extra Number</param>
        /// <param name="costAccountGroup">Cost Account Group</param>
        private void UpdateJobCategories(IDictionary<string, string> categories, string CostCode, string job, string extra, short costAccountGroup)
        {
            JCStandardCategory stdCategory = null;

            // Category codes missing from the standard table are skipped without any message.
            foreach (KeyValuePair<string, string> pair in categories)
            {
                stdCategory = GetCategoryFromStandardCategory(pair.Key);

                if (stdCategory != null)
                {
                    AddJobCategory(stdCategory, job, CostCode, pair.Value, extra, costAccountGroup);
                }
            }
        }

        /// <summary>
        /// Validates group cost code
        /// </summary>
        /// <param name="key">Cost code key</param>
        /// <param name="costAccountGroup">Cost account group</param>
        private void ValidateGroupCostCode(JCJobCostCodeKey key, short costAccountGroup)
        {
            // Sub-Level Cost Codes
            IList<string> groupCostCodes = GetGroupCostCodes(key.CostCode);

            // Standard Cost Codes
            IList<JCStandardCostCode> listStdCC = GetGroupStdCC(groupCostCodes);

            // Existing job group codes are left unchanged. Only the missing ones are added from
            // the standard table.
            foreach (JCStandardCostCode stdCC in listStdCC)
            {
                JCJobCostCodeKey groupCostCodeKey = new JCJobCostCodeKey();
                groupCostCodeKey.Job = key.Job;
                groupCostCodeKey.CostCode = stdCC.CostCode;
                groupCostCodeKey.Extra = key.Extra;

                if (GetJobCostCode(groupCostCodeKey) == null)
                {
                    AddJobCostCode(stdCC, groupCostCodeKey, costAccountGroup);
                }
            }
        }

        /// <summary>
        /// Validates task security
        /// </summary>
        /// <param name="securityService">Security service</param>
        /// <param name="iTaskId">Task Id</param>
        /// <param name="taskName">Task name </param>
        private void ValidateTaskSecurity(ITaskSecurityService securityService, short iTaskId, string taskName)
        {
            // The access check uses the JC module, and a denial throws
            // UnauthorizedAccessException.
            if (!securityService.AccessAllowed(iTaskId, "JC"))
            {
                throw new System.UnauthorizedAccessException(@"You do not have access to " + taskName + ".");
            }
        }
        #endregion

        #region Private Field

        private readonly Lazy<ICustomDescriptionsRepository> _custDesc;
        private readonly IJCJobCostCodeRepository _jcCostCodeRepository;
        private readonly IJCJobCategoryRepository _jcJobCategoryRepository;
        private readonly IJCJobExtraRepository _jcJobExtraRepository;
        private readonly IJCMasterRepository _jcMasterRepository;
        private readonly IJCMCostCodeListForPJFRepository _jcmCostCodeListForPjfRepository;
        private readonly IJCMCostCodeRepository _jcmCostCodeRepository;
        private readonly IJCValidator<JCMCostCode, JCMCostCodeKey> _jcmCostCodeValidator;
        private readonly IJCMExtraForExistenceCheckRepository _jcmExtraForExistenceCheckRepository;
        private readonly IJCMJobForExistenceCheckRepository _jcmJobForExistenceCheckRepository;
        private readonly IJCStandardCategoryRepository _jcStdCategoryRepository;
        private readonly IJCStandardCostCodeRepository _jcStdCostCodeRepository;
        private readonly IList<string> m_errorMsg = new List<string>();
        private readonly IList<string> m_infoMsg = new List<string>();
        private readonly IList<string> m_warningMsg = new List<string>();
        private string _ccCustDesc;
        private Sage.Business.ELNETIA.FormattingService _formatter;
        private IJCCostControls _jcHeaderCostControls;

        #endregion
    }
}
