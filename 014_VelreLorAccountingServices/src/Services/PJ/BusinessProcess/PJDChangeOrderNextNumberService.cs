/*
 * Produces the next change order number for a job and sort keys for such numbers. It reads the
 * job's last number from the repository and hands the increment and sort-key work to a
 * PJSectionedNumberService built with a maximum length of 12.
 */
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// Implements the IPJDChangeOrderNextNumberService.
    /// </summary>
    public class PJDChangeOrderNextNumberService : IPJDChangeOrderNextNumberService
    {
        private readonly IPJChangeOrderRepository changeOrderRepository;
        private readonly IPJSectionedNumberService pjSectionedNumberService;
        private readonly int m_MaxLength = 12;

        /// <summary>
        /// Constructor for PJDChangeOrderNextNumberService.
        /// </summary>
        /// <param name="changeOrderRepository">The instance of IPJChangeOrderRepository.</param>
        public PJDChangeOrderNextNumberService(IPJChangeOrderRepository changeOrderRepository)
        {
            this.changeOrderRepository = changeOrderRepository;
            // Built here rather than injected, so GetNextNumber and GetSortKey share this one
            // instance.
            pjSectionedNumberService = new PJSectionedNumberService(m_MaxLength);
        }
        public string GetNextNumber(double jobIndex)
        {
            string lastNumber = changeOrderRepository.GetLastNumber(jobIndex);
            string nextNumber = string.Empty;
            // A job with no prior number, whether null or empty, starts at "1".
            if (string.IsNullOrEmpty(lastNumber))
            {
                nextNumber = "1";
            }
            else
            {
                nextNumber = pjSectionedNumberService.IncrementLast(lastNumber);
            }
            // A null from IncrementLast becomes an empty string, so callers never receive null.
            return nextNumber ?? string.Empty;
        }
        public string GetSortKey(string number)
        {
            return pjSectionedNumberService.SortKey(number);
        }
    }
}
