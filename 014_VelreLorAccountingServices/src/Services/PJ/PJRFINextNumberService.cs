using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using System;
using System.Globalization;
using ValidationMessages = VelreLor.AccountingServices.Properties.ValidationMessages;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// Provides methods to return the next RFI number in a sectioned number for a job
    /// </summary>
    public class PJRFINextNumberService : IPJRFINextNumberService
    {
        private readonly IPJRFIRepository _pjrfiRepository;
        private readonly IPJSectionedNumberService _pjSectionedNumberService;
        private readonly ISQLCustomDescriptionService _sqlCustomDescriptionService;
        private readonly IPJJobRepository _pjJobRepository;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="pJSectionedNumberService">Element service for the Project Accounting PJ RFI Do Not Distribute Elements and PJ Subcontract Change Order Elements tables</param>
        /// <param name="customDescriptionSQLService">Custom description service for the User-Defined database</param>
        /// <param name="pJRFIRepository">Repository for the Project Management PJ RFI table</param>
        /// <param name="pJJobRepository">Repository for the Project Accounting PJ Job table</param>
        public PJRFINextNumberService(IPJSectionedNumberService pJSectionedNumberService, ISQLCustomDescriptionService customDescriptionSQLService, IPJRFIRepository pJRFIRepository, IPJJobRepository pJJobRepository)
        {
            _pjSectionedNumberService = pJSectionedNumberService ?? throw new ArgumentNullException(nameof(pJSectionedNumberService));
            _sqlCustomDescriptionService = customDescriptionSQLService ?? throw new ArgumentNullException(nameof(customDescriptionSQLService));
            _pjrfiRepository = pJRFIRepository ?? throw new ArgumentNullException(nameof(pJRFIRepository));
            _pjJobRepository = pJJobRepository ?? throw new ArgumentNullException(nameof(pJJobRepository));
        }

        /// <summary>
        /// Get Next RFI number for a project job
        /// </summary>
        /// <param name="jobIndex">The Job to find the next RFI number for</param>
        /// <returns>The next valid RFI number for the job</returns>
        public PJRFINextNumber GetNextNumber(double jobIndex)
        {
            // Zero and negative indexes are rejected before any lookup, so the repository is never
            // asked for a job that cannot exist.
            if (jobIndex <= 0)
            {
                string message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidJob1, jobIndex);
                // Custom descriptions are applied after formatting so that the user-defined
                // wording replaces the stock terms in the final message.
                message = message.ApplyCustomDescriptions(_sqlCustomDescriptionService);
                throw new ServiceValidationException(string.Empty, string.Empty, message, ValidationErrorKey.JobIndexField);
            }

            // A positive index can still name no job; this check turns that case into a validation
            // error on the job index field instead of silently numbering a missing job.
            if (_pjJobRepository.Get(jobIndex) == null)
            {
                string message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.JobNotFound, jobIndex);
                message = message.ApplyCustomDescriptions(_sqlCustomDescriptionService);
                throw new ServiceValidationException(string.Empty, string.Empty, message, ValidationErrorKey.JobIndexField);
            }

            PJRFINumberKey jobIndexKey = new PJRFINumberKey { Job_Index = jobIndex };
            // Looks up the RFI record for this job by a key holding only the job index; its Number
            // is the value the next number is derived from.
            PJRFI PJRFILast = _pjrfiRepository.Get(jobIndexKey);
            PJRFINextNumber returnValue = new PJRFINextNumber();
            // With no earlier RFI, or one whose index is zero or below, numbering starts at "1";
            // no sort key is set on this path.
            if (PJRFILast == null || PJRFILast.RFI_Index <= 0)
            {
                returnValue.Number = "" + 1;
            }
            else
            {
                // The sectioned number service derives the next value from the last number, so a
                // sectioned form is continued rather than restarted.
                returnValue.Number = _pjSectionedNumberService.IncrementLast(PJRFILast.Number);
                // The sort key is only computed when incrementing produced a number; an empty
                // result leaves RNUMSRTKey unset.
                if (!string.IsNullOrEmpty(returnValue.Number))
                {
                    returnValue.RNUMSRTKey = GetSortKey(returnValue.Number);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Get the correct Sort Key for a number
        /// </summary>
        /// <param name="number">The number to get the sort key for that is typed by the user</param>
        /// <returns>Sort key</returns>
        public string GetSortKey(string number)
        {
            // The sort key comes from the sectioned number service, so numbers typed by a user and
            // generated numbers order the same way.
            return _pjSectionedNumberService.SortKey(number);
        }
    }
}
