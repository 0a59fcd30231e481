/*
 * Manages job cost extras: single records are added, updated, removed and looked up through the
 * extra repository, a job's extras are listed in two shapes, and a new extra is saved from a DTO.
 * All list calls share one path. Public overloads forward to private ones that take a nullable
 * take. Those check the job id, the company-wide tracking setting from the master service and the
 * job record before querying, and return an empty list instead of null. Save passes the new key to
 * the validator, moves the job's Extras flag from Yes to Active when needed, then adds the entity
 * through Add.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.JC.Validator;

namespace VelreLor.AccountingServices.Services.JC
{
    public class JCExtraService : IJCExtraService
    {
        #region Fields

        private readonly IJCMasterService _jcMasterService;
        private readonly IJCMExtraListForPJFRepository _jcmExtraListForPjfRepository;
        private readonly IJCMExtraRepository _jcmExtraRepository;
        private readonly IJCExtraServiceValidator _jcmExtraValidator;
        /// <summary>
        /// Read by the list methods, and read and then updated by Save when the job's Extras flag
        /// has to change.
        /// </summary>
        private readonly IJobAllFieldsRepository _jobAllFieldsRepository;

        #endregion

        #region Constructors

        public JCExtraService(IJCMExtraRepository extraRepository, IJCMExtraListForPJFRepository extraListForPJFRepository,
            IJobAllFieldsRepository jobAllFieldsRepository, IJCMasterService jcMasterService, IJCExtraServiceValidator extraValidator)
        {
            // Each dependency is checked here so later calls can use the fields without null
            // checks; the exception names the parameter.
            _jcmExtraRepository = extraRepository ?? throw new ArgumentNullException("extraRepository");
            _jcmExtraListForPjfRepository = extraListForPJFRepository ?? throw new ArgumentNullException("extraListForPJFRepository");
            _jobAllFieldsRepository = jobAllFieldsRepository ?? throw new ArgumentNullException("jobAllFieldsRepository");
            _jcMasterService = jcMasterService ?? throw new ArgumentNullException("jcMasterService");
            _jcmExtraValidator = extraValidator ?? throw new ArgumentNullException("extraValidator");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rejects a null entity before it reaches the repository; Save also sends its new entity
        /// through here.
        /// </summary>
        public void Add(JCMExtra entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            _jcmExtraRepository.Add(entity);
        }

        public bool Exists(JCMExtraKey key)
        {
            return (Get(key) != null);
        }

        public bool Exists(string jcJob, string extra)
        {
            // Builds the composite key from the two parts so this overload answers the same way as
            // Exists(JCMExtraKey).
            var key = new JCMExtraKey()
            {
                Extra = extra,
                Job = jcJob
            };

            return (Get(key) != null);
        }

        public JCMExtra Get(JCMExtraKey key)
        {
            return _jcmExtraRepository.Get(key);
        }

        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMExtra> GetListByJob(string jcJob)
        {
            // A literal null cannot convert to int, so this call binds to the private overload
            // with int? take, where a null take means no limit.
            return GetListByJob(jcJob, null);
        }

        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMExtra> GetListByJob(string jcJob, int take)
        {
            // Wrapping take in a nullable selects the private overload, which passes the count on
            // to the repository's bounded query.
            return GetListByJob(jcJob, new int?(take));
        }

        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMExtraListForPJF> GetListForPJFByJob(string jcJob)
        {
            return GetListForPJFByJob(jcJob, null);
        }

        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<JCMExtraListForPJF> GetListForPJFByJob(string jcJob, int take)
        {
            return GetListForPJFByJob(jcJob, new int?(take));
        }

        public void Remove(JCMExtraKey key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            _jcmExtraRepository.Remove(key);
        }

        public void Update(JCMExtra entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            _jcmExtraRepository.Update(entity);
        }
        
        /// <summary>
        /// Saves a new extra for the job with Status = Active and FinanceChargeType = Contract,
        /// after validating its key. Activates extras on the job when they are set to yes.
        /// </summary>
        /// <param name="dto">The extra to save.</param>
        public void Save(JCMExtraDTO dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException("dto");
            }
            
            var entity = new JCMExtra()
            {
                Job = dto.Job,
                Extra = dto.Extra,
                Description = dto.Description,
                Status = (short) Status.Active,
                FinanceChargeType = (short) FinanceChargeType.Contract,
            };

            // Validation runs before the job is touched or the entity is added, so it sees the key
            // of an extra not yet stored.
            _jcmExtraValidator.ValidateSave(entity.PrimaryKey);

            var job = _jobAllFieldsRepository.Get(entity.Job);

            // A job still flagged Yes is moved to Active and saved first; the list methods throw
            // NotSupportedException for a job left at Yes.
            if (job.Extras == (short) Extras.Yes)
            {
                job.Extras = (short) Extras.Active;
                _jobAllFieldsRepository.Update(job);
            }

            Add(entity);
        }

        private IEnumerable<JCMExtra> GetListByJob(string jcJob, int? take = null)
        {
            var companyName = "[[COMPANYNAMEHERE]]";
            // Checks run in a fixed order: null id, field validity, company-wide tracking, job
            // existence, then the job's Extras flag. The first failing check decides the
            // exception.
            if (jcJob == null)
            {
                throw new ArgumentNullException("jcJob");
            }

            if (!_jcmExtraValidator.IsFieldValid("Job", jcJob))
            {
                throw new ArgumentException("JobID is not valid");
            }

            // When tracking is off, the call fails before any job lookup, and the message names
            // companyName rather than the job.
            if (!_jcMasterService.TrackingExtrasEnabled)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Extras not enabled for {0}", companyName));
            }

            var jobAllFields = _jobAllFieldsRepository.Get(jcJob);

            if (jobAllFields == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Job {0}Not found in {1}", jcJob, companyName));
            }

            // Only a flag equal to Yes is rejected; any other value, including Active as set by
            // Save, lets the query run.
            if (jobAllFields.Extras == (short) Extras.Yes)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Extras not enabled for {0}", jcJob));
            }

            // With take set the repository's bounded overload is used, e.g. take 5 passes 5;
            // without it the whole list for the job is requested.
            var result = !take.HasValue
                ? _jcmExtraRepository.GetListByJob(jcJob)
                : _jcmExtraRepository.GetListByJob(jcJob, take.Value);

            // A null repository result becomes an empty list so callers can enumerate without a
            // null check.
            result = result ?? new List<JCMExtra>();

            return result;
        }

        /// <summary>
        /// Mirrors the private GetListByJob check for check, differing only in the PJF list
        /// repository it queries and its result type.
        /// </summary>
        private IEnumerable<JCMExtraListForPJF> GetListForPJFByJob(string jcJob, int? take = null)
        {
            var companyName = "[[COMPANYNAMEHERE]]";

            if (jcJob == null)
            {
                throw new ArgumentNullException("jcJob");
            }

            if (!_jcmExtraValidator.IsFieldValid("Job", jcJob))
            {
                throw new ArgumentException("JobID is not valid");
            }

            if (!_jcMasterService.TrackingExtrasEnabled)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Extras not enabled for {0}", companyName));
            }

            var jobAllFields = _jobAllFieldsRepository.Get(jcJob);

            if (jobAllFields == null)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Job {0}Not found in {1}", jcJob, companyName));
            }

            if (jobAllFields.Extras == (short) Extras.Yes)
            {
                throw new NotSupportedException(string.Format(CultureInfo.InvariantCulture, "Extras not enabled for {0}", jcJob));
            }

            var result = !take.HasValue
                ? _jcmExtraListForPjfRepository.GetListByJob(jcJob)
                : _jcmExtraListForPjfRepository.GetListByJob(jcJob, take.Value);

            return result ?? new List<JCMExtraListForPJF>();
        }

        #endregion
    }
}
