/*
 * Synchronous job service that checks arguments and then hands work to the job repository. New
 * jobs get their JobIndex from the "PJ Job" counter in the key factory repository before they are
 * inserted.
 */
using VelreLor.AccountingServices.Interfaces.Service.PJ.BusinessProcess;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Properties;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJJobFullService : IPJJobFullService
    {
        /// <summary>
        /// Receives every read and write call after the argument checks.
        /// </summary>
        private readonly IPJJobRepository _pjJobRepository;
        /// <summary>
        /// Hands out new job indexes; used only by the two add methods.
        /// </summary>
        private readonly IPJKeyFactoryRepository _pjKeyFactoryRepository;

        /// <summary>
        /// The parameters share the field names, so the assignments need this. to reach the fields.
        /// </summary>
        public PJJobFullService(IPJJobRepository _pjJobRepository, IPJKeyFactoryRepository _pjKeyFactoryRepository)
        {
            ValidateParameter.IsNotNull(_pjJobRepository, "_pjJobRepository");
            ValidateParameter.IsNotNull(_pjKeyFactoryRepository, "_pjKeyFactoryRepository");
            this._pjJobRepository = _pjJobRepository;
            this._pjKeyFactoryRepository = _pjKeyFactoryRepository;
        }

        public void Add(PJJob entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            // The counter is identified only by this name, so every job insert draws from the same
            // sequence.
            var pjKey = new PJKeyFactoryKey() { Name = "PJ Job" };
            var pjKey2 = _pjKeyFactoryRepository.IncrementIndex(pjKey);
            // Any JobIndex already on the entity is overwritten by the counter's LastIndex. No
            // retry happens here if that index is already taken.
            entity.JobIndex = pjKey2.LastIndex;
            _pjJobRepository.Add(entity);
        }

        /// <summary>
        /// Same indexing as Add; only the repository call differs.
        /// </summary>
        public void AddAndIgnoreAuthFailure(PJJob entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            var pjKey = new PJKeyFactoryKey() { Name = "PJ Job" };
            var pjKey2 = _pjKeyFactoryRepository.IncrementIndex(pjKey);
            entity.JobIndex = pjKey2.LastIndex;
            _pjJobRepository.AddAndIgnoreAuthFailure(entity);
        }

        public PJJob Get(double key)
        {
            // Indexes below 1 are refused before the repository is reached; for example, 0 or 0.5
            // both throw ArgumentException.
            if (key < 1)
            {
                throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidKey, "PJJob"));
            }

            var pjKey = new PJJobKey() { JobIndex = key };
            return _pjJobRepository.Get(pjKey);
        }

        public IEnumerable<PJJob> GetAllPJJobs()
        {
            return _pjJobRepository.GetAllPJJobs();
        }

        /// <summary>
        /// Passes the value straight through with no null or empty check.
        /// </summary>
        public PJJob GetByJcJob(string jcJob)
        {
            return _pjJobRepository.GetByJcJob(jcJob);
        }

        public PJJob GetPJJob(string job)
        {
            // Both a null and an empty string throw ArgumentNullException.
            if (string.IsNullOrEmpty(job))
            {
                throw new ArgumentNullException("job");
            }

            return _pjJobRepository.GetPJJob(job);
        }

        /// <summary>
        /// An empty key throws ArgumentNullException, as it does in GetPJJob.
        /// </summary>
        public bool JobRLSAccessDenied(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }

            return _pjJobRepository.JobRLSAccessDenied(key);
        }

        /// <summary>
        /// Only null is checked; JobIndex is not validated before the update.
        /// </summary>
        public void Update(PJJob entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            _pjJobRepository.Update(entity);
        }
    }
}
