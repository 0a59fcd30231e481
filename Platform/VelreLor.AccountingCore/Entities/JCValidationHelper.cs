using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Checks job, extra, cost code and category entries against the job cost files.
    /// The repositories for standard cost codes and categories may be null when the caller does not need them.
    /// </summary>
    public class JCValidationHelper
    {
        private readonly IJCMasterRepository _jcMasterRepository;
        private readonly IJCJobExtraRepository _jcJobExtraRepository;
        private readonly IJCJobCostCodeRepository _jcJobCostCodeRepository;
        private readonly IJCJobCategoryRepository _jcJobCategoryRepository;
        private readonly IJCStandardCostCodeRepository _jcStandardCostCodeRepository;
        private readonly IJCStandardCategoryRepository _jcStandardCategoryRepository;

        /// <summary>
        /// Creates the helper over the job cost repositories.
        /// </summary>
        public JCValidationHelper(
            IJCMasterRepository jcMasterRepository,
            IJCJobExtraRepository jcJobExtraRepository,
            IJCJobCostCodeRepository jcJobCostCodeRepository,
            IJCJobCategoryRepository jcJobCategoryRepository,
            IJCStandardCostCodeRepository jcStandardCostCodeRepository,
            IJCStandardCategoryRepository jcStandardCategoryRepository)
        {
            _jcMasterRepository = jcMasterRepository ?? throw new ArgumentNullException(nameof(jcMasterRepository));
            _jcJobExtraRepository = jcJobExtraRepository;
            _jcJobCostCodeRepository = jcJobCostCodeRepository;
            _jcJobCategoryRepository = jcJobCategoryRepository;
            _jcStandardCostCodeRepository = jcStandardCostCodeRepository;
            _jcStandardCategoryRepository = jcStandardCategoryRepository;
        }

        /// <summary>Gets the name a job is shown with.</summary>
        public string JobCustDesc { get; set; } = "Job";

        /// <summary>Gets the name a job is shown with, in lower case.</summary>
        public string JobCustDescLower
        {
            get { return JobCustDesc.ToLower(CultureInfo.CurrentCulture); }
        }

        /// <summary>Gets the name an extra is shown with.</summary>
        public string ExtraCustDesc { get; set; } = "Extra";

        /// <summary>Gets the name a cost code is shown with.</summary>
        public string CostCodeCustDesc { get; set; } = "Cost code";

        /// <summary>Gets the warnings gathered by the checks.</summary>
        public List<string> WarningMessages { get; } = new List<string>();

        /// <summary>
        /// Returns the trimmed job; throws a <see cref="DataException"/> when it is empty or does not exist.
        /// </summary>
        public string ValidateJob(string job)
        {
            job = job?.Trim();
            if (string.IsNullOrEmpty(job))
            {
                throw new DataException("You must specify a " + JobCustDesc + ".");
            }

            IJobDetail detail = _jcMasterRepository.GetJobDetail(job);
            if (detail == null)
            {
                throw new DataException(string.Format(CultureInfo.CurrentCulture, "{0} '{1}' does not exist.", JobCustDesc, job));
            }

            return detail.Job ?? job;
        }

        /// <summary>
        /// Returns the trimmed extra of <paramref name="job"/>; an empty extra stays empty. Throws a
        /// <see cref="DataException"/> when the extra does not exist for the job.
        /// </summary>
        public string ValidateExtra(ref string job, string extra)
        {
            extra = extra?.Trim() ?? string.Empty;
            if (extra.Length == 0 || _jcJobExtraRepository == null)
            {
                return extra;
            }

            JCJobExtra jobExtra = _jcJobExtraRepository.Get(new JCJobExtraKey { Job = job, Extra = extra });
            if (jobExtra == null)
            {
                throw new DataException(string.Format(CultureInfo.CurrentCulture, "{0} '{1}, {2}' does not exist.", ExtraCustDesc, job, extra));
            }

            return extra;
        }

        /// <summary>
        /// Checks the job and its extra, replacing both with their checked values.
        /// </summary>
        public void ValidateJobExtra(ref string job, ref string extra)
        {
            job = ValidateJob(job);
            extra = ValidateExtra(ref job, extra);
        }

        /// <summary>
        /// Returns the cost code of the job and extra, or null when it does not exist.
        /// </summary>
        public JCJobCostCode GetFormattedCostCode(ref string job, ref string extra, string costCode)
        {
            if (_jcJobCostCodeRepository == null || string.IsNullOrWhiteSpace(costCode))
            {
                return null;
            }

            return _jcJobCostCodeRepository.Get(new JCJobCostCodeKey { Job = job, Extra = extra ?? string.Empty, CostCode = costCode.Trim() });
        }

        /// <summary>
        /// Returns the category when it exists for the job, extra and cost code, otherwise null.
        /// </summary>
        public string GetValidatedCategory(string job, string extra, string costCode, string category)
        {
            if (_jcJobCategoryRepository == null || string.IsNullOrWhiteSpace(category))
            {
                return null;
            }

            JCJobCategory jobCategory = _jcJobCategoryRepository.Get(new JCJobCategoryKey
            {
                Job = job,
                Extra = extra ?? string.Empty,
                CostCode = costCode,
                Category = category.Trim(),
            });
            return jobCategory?.Category;
        }

        /// <summary>
        /// Returns the standard cost code, or null when it does not exist or no repository was given.
        /// </summary>
        public JCStandardCostCode GetStandardCostCode(string costCode)
        {
            if (_jcStandardCostCodeRepository == null || string.IsNullOrWhiteSpace(costCode))
            {
                return null;
            }

            return _jcStandardCostCodeRepository.Get(costCode.Trim());
        }

        /// <summary>
        /// Returns the standard category, or null when it does not exist or no repository was given.
        /// </summary>
        public JCStandardCategory GetStandardCategory(string category)
        {
            if (_jcStandardCategoryRepository == null || string.IsNullOrWhiteSpace(category))
            {
                return null;
            }

            return _jcStandardCategoryRepository.Get(category.Trim());
        }
    }
}
