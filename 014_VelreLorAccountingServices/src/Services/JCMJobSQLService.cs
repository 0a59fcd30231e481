using System;
using System.Collections.Generic;
using System.Linq;
using Unity;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;
using VelreLor.AccountingServices.Interfaces.Validator;

namespace VelreLor.AccountingServices.Services
{
    #region using
    using BCS = VelreLor.AccountingCore.BusinessEntity;
    #endregion

    /// <summary>
    /// Job lookups for job cost; the repository is resolved from the container when the service is
    /// constructed.
    /// </summary>
    public class JCMJobSQLService : IJCMJobSQLService
    {
        #region Fields
        private IJCMJobSQLRepository _repository;
        private readonly IJCMJobSQLServiceValidator _jcmJobSQLServiceValidator;
        #endregion

        public JCMJobSQLService(IUnityContainer container)
        {
            this._repository = container.Resolve<IJCMJobSQLRepository>();
            this._jcmJobSQLServiceValidator = container.Resolve<IJCMJobSQLServiceValidator>();
        }

        /// <summary>
        /// Get a List of All Jobs in the database
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BCS.JCMJobForList> GetJobs()
        {
            var thinList = this._repository.GetList();
            List<BCS.JCMJobForList> returnList = new List<BCS.JCMJobForList>();
            // ToList materialises the repository result before mapping; only Job and Description
            // are carried into each list item.
            thinList.ToList().ForEach(v =>
            {
                returnList.Add(new BCS.JCMJobForList()
                {
                    Job = v.Job,
                    Description = v.Description,
                });
            });
            return returnList;
        }

        /// <summary>
        /// Gets the job address list.
        /// </summary>
        /// <param name="jcmJobListDTO">The jcm job list dto.</param>
        /// <returns></returns>
        public IEnumerable<JCM_MASTER__JOB_Thin> GetJobAddressList(JCMJobListDTO jcmJobListDTO)
        {
            // Passed straight to the repository with no validation, so the repository sees
            // whatever the caller sends.
            return this._repository.GetJobAddressList(jcmJobListDTO);
        }

        /// <summary>
        /// Returns Job Settings for the requested Job ID. 
        /// </summary>
        /// <param name="jcJob">
        /// Job Id for selecting Job Settings record.
        /// </param>
        /// <exception cref="ArgumentException">
        /// This method was called with a missing parameter, or the job specified did not exist.
        /// </exception>
        /// <returns>
        /// Job Setting for the given Job Id.
        /// </returns>
        public JCM_MASTER__JOB_SETTINGS GetJobSettings(string jcJob)
        {
            // The validator checks both that a job was passed and that its settings exist, so a
            // missing job fails here as an ArgumentException.
            var validationErrors = this._jcmJobSQLServiceValidator.ValidateJobSettingsExist(jcJob);
            if (validationErrors.Any())
            {
                // Messages are joined with CRLF here, while the extra service joins with a bare
                // newline.
                throw new ArgumentException(string.Join("\r\n", validationErrors));
            }

            return this._repository.GetJobSettings(jcJob);
        }
    }
}
