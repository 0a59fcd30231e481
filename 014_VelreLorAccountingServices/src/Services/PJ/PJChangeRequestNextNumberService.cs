/*
 * Works out the next change-request number for a job. It reads the job's last number from the
 * repository and, if one exists, passes it to a sectioned-number helper built with a length of 12.
 * The same helper also produces the sort key for any number.
 */
using System;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using Unity;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// This service will determine the sortable next number of last created change request.
    /// </summary>
    public class PJChangeRequestNextNumberService : IPJChangeRequestNextNumberService
    {
        private readonly int m_MaxLength = 12;
        private readonly IPJChangeRequestRepository _pjChangeRequestRepository;
        private readonly IPJSectionedNumberService _pjSectionedNumberService;

        public PJChangeRequestNextNumberService(IUnityContainer container)
        {
            if (container == null)
                throw new ArgumentNullException("container");
            _pjSectionedNumberService = new PJSectionedNumberService(m_MaxLength);
            _pjChangeRequestRepository = container.Resolve<IPJChangeRequestRepository>();
        }

        /// <summary>
        /// Get the next number.
        /// </summary>
        public string GetNextNumber(double jobIndex)
        {
            // A zero or negative job index is rejected before the repository is queried.
            if (jobIndex <= 0)
                throw new ArgumentOutOfRangeException("jobIndex");

            var lastNumber = _pjChangeRequestRepository.GetLastNumber(jobIndex);

            // If the job has no earlier number (null or empty), the sequence starts at "1" and the
            // helper is not called.
            var nextNumber = "1";
            if (!string.IsNullOrEmpty(lastNumber))
            {
                nextNumber = _pjSectionedNumberService.IncrementLast(lastNumber);
            }

            // A null result from IncrementLast is returned as an empty string, so callers never
            // get null.
            return nextNumber ?? string.Empty;
        }

        /// <summary>
        /// Get the sort key from the number.
        /// </summary>
        public string GetSortKey(string number)
        {
            return _pjSectionedNumberService.SortKey(number);
        }
    }
}
