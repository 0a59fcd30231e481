/*
 * Supplies the data for browsing RFIs: the job dropdown entry for a job index, and a batch of RFI
 * records capped by a take count.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.PJ;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJRFIBrowseRFIService : IPJRFIBrowseRFIService
    {
        private readonly IPJJobDropdownRepository _pjJobDropdownRepository;
        private readonly IPJRFIRepository _pjrfiRepository;

        public PJRFIBrowseRFIService(IPJJobDropdownRepository jobDropdownRepository, IPJRFIRepository rfiRepository)

        {
            _pjJobDropdownRepository = jobDropdownRepository ??
                                       throw new ArgumentNullException(nameof(jobDropdownRepository));
            _pjrfiRepository = rfiRepository ?? throw new ArgumentNullException(nameof(rfiRepository));
        }

        /// <summary>
        /// Builds a key with only JobIndex set and asks for at most one row. Returns null when
        /// nothing comes back, otherwise the first row.
        /// </summary>
        public PJJobDropdown GetNameForJob(double jid)
        {
            var jobDropdownKey = new PJJobDropdownKey();
            jobDropdownKey.JobIndex = jid;

            var jobs = _pjJobDropdownRepository.Get(jobDropdownKey, 1);
            if (jobs.Count() <= 0)
            {
                return null;
            }

            return jobs.First();
        }

        /// <summary>
        /// The take count goes straight to the RFI repository, which decides how the rows are
        /// chosen and ordered.
        /// </summary>
        public IEnumerable<PJRFI> GetRfiFieldsForBrowse(int take)
        {
            return _pjrfiRepository.Get(take);
        }
    }
}
