/*
 * Produces the next change request number for a job. It validates the job index, returns "1" when
 * the repository's check for the job returns false, and otherwise increments the Number of the
 * job's last change request through a sectioned-number service limited to a 12-character length.
 * The repository and validator are resolved from the Unity container, while the numbering service
 * is built directly.
 */
using System;
using Unity;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingServices.Interfaces.Service.PJ.ChangeManagement.ChangeRequest.Validator;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
    /// <summary>
    /// Service that manages PJChangeRequest Next number
    /// </summary>
    public class PJDCRNextNumberService : IPJDCRNextNumberService
    {
        /// <summary>
        /// PJChangeRequest Sql repository
        /// </summary>
        private readonly IPJChangeRequestSQLRepository _pjChangeRequestSQLRepository;

        /// <summary>
        /// NextNumberService
        /// </summary>
        private readonly IPJSectionedNumberService _pjSectionedNumberService;

        /// <summary>
        /// PJDCRNextNumberServiceValidator
        /// </summary>
        private readonly IPJDCRNextNumberServiceValidator _pjDCRNextNumberServiceValidator;

        /// <summary>
        /// ChangeRequestNumber Max length
        /// </summary>
        private readonly int m_MaxLength = 12;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="container"></param>
        public PJDCRNextNumberService(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            // m_MaxLength is set by its initializer before this constructor body runs, so the
            // numbering service receives 12.
            _pjSectionedNumberService = new PJSectionedNumberService(m_MaxLength);
            _pjChangeRequestSQLRepository = container.Resolve<IPJChangeRequestSQLRepository>();
            _pjDCRNextNumberServiceValidator = container.Resolve<IPJDCRNextNumberServiceValidator>();
        }

        /// <summary>
        /// Gets next number based on the existing PJChangeRequests for a job.
        /// </summary>
        public string GetNextNumber(double jobIndex)
        {
            // Validation runs before any repository call, so an invalid job index is rejected
            // without querying.
            _pjDCRNextNumberServiceValidator.ValidateJob(jobIndex);

            if (!_pjChangeRequestSQLRepository.CheckIfJobExist(jobIndex))
            {
                // With no prior change request to increment, numbering starts at "1".
                return "1";
            }

            var thinItem = _pjChangeRequestSQLRepository.GetLastChangeRequest(jobIndex);

            return _pjSectionedNumberService.IncrementLast(thinItem.Number);
        }
    }
}
