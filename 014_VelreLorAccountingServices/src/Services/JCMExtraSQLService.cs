/*
 * Serves the extras that belong to a job. Each public method first asks the validator about the
 * job. If any error comes back, it throws an ArgumentException whose message is the errors joined
 * by newlines, and only then is the repository called. Lists come back sorted by extra, and one
 * method reports whether a job and extra pair exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelreLor.AccountingSQLRepositories;
using Unity;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;
using VelreLor.AccountingServices.Interfaces.Validator;

namespace VelreLor.AccountingServices.Services
{
    #region using
    using BCS = VelreLor.AccountingCore.BusinessEntity;
    #endregion
    public class JCMExtraSQLService : IJCMExtraSQLService
    {
        private readonly IJCMExtraSQLRepository _repository;
        private readonly IJCMExtraSqlServiceValidator _jcmExtraSqlServiceValidator;

        public JCMExtraSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IJCMExtraSQLRepository>();
            _jcmExtraSqlServiceValidator = container.Resolve<IJCMExtraSqlServiceValidator>();
        }

        /// <summary>
        /// Returns the list of Extra by Job
        /// </summary>
        /// <param name="request">JCMExtraListDTO</param>
        /// <returns>Extra list</returns>
        /// <exception cref="ArgumentException">Input parameter is not valid</exception>
        public IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(JCMExtraListDTO request)
        {
            // This overload validates the whole request DTO. Errors X and Y produce the message
            // "X\nY".
            var validationErrors = this._jcmExtraSqlServiceValidator.ValidateGet(request);

            if (validationErrors.Any())
            {
                throw new System.ArgumentException(string.Join("\n", validationErrors));
            }

            var list = _repository.GetListByJobId(request);
            // OrderBy is deferred, so the sort runs when the caller enumerates the result. Rows
            // with equal Extra keep the repository's order.
            return list.OrderBy(a => a.Extra);
        }

        /// <summary>
        /// Returns the list of Extra by Job
        /// </summary>
        /// <param name="jcJob">Job Id</param>
        /// <returns>Extra list</returns>
        public IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(string jcJob)
        {
            // Here only the bare job string is checked, through the string overload of
            // ValidateGet.
            var validationErrors = this._jcmExtraSqlServiceValidator.ValidateGet(jcJob);

            if (validationErrors.Any())
            {
                throw new System.ArgumentException(string.Join("\n", validationErrors));
            }

            var list = _repository.GetListByJobId(jcJob);
            return list.OrderBy(a => a.Extra);
        }

        /// <summary>
        /// Validate if Job, Extra Exists in the Database
        /// </summary>
        /// <param name="jcJob">Job</param>
        /// <param name="extra">Extra</param>
        /// <returns>validate if job and extra</returns>
        public bool ValidateJobAndNewExtra(string jcJob, string extra)
        {
            // Only the job is validated. The extra goes to the repository unchecked, including
            // when it is null or empty.
            var validationErrors = this._jcmExtraSqlServiceValidator.ValidateGet(jcJob);

            if (validationErrors.Any())
            {
                throw new System.ArgumentException(string.Join("\n", validationErrors));
            }

            // The pair is wrapped in a JCJobDTO, and the repository's answer is returned as is.
            return _repository.CheckIfJobExtraExists(new JCJobDTO() { Job = jcJob, Extra = extra });
        }
    }
}
