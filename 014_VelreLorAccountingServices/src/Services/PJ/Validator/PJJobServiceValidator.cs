/*
 * Checks whether a PJ job key refers to an existing job and returns error messages rather than
 * throwing. The repository is wrapped in Lazy, so it is only created on the first lookup. A null
 * key is reported without touching the repository. An empty list means the job exists.
 */
using System;
using System.Collections.Generic;

using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJJobServiceValidator : IPJJobServiceValidator
    {
        private readonly Lazy<IPJJobRepository> _pjJobRepository;
        public PJJobServiceValidator(Lazy<IPJJobRepository> pjJobRepository)
        {
            // A null Lazy wrapper is rejected at construction.
            _pjJobRepository = pjJobRepository ?? throw new ArgumentNullException(nameof(pjJobRepository));
        }
        public IEnumerable<string> Exists(PJJobKey key)
        {
            List<string> exceptions = new List<string>();

            if (key == null)
            {
                exceptions.Add(FormattableString.Invariant($"{nameof(PJJob)} key is invalid"));
            }
            else if (_pjJobRepository.Value.Get(key) == null)
            {
                // The message names the key's JobIndex.
                exceptions.Add(FormattableString.Invariant($"{nameof(PJJob)} key {key.JobIndex} is not a valid PJ Job"));
            }
            return exceptions;
        }
    }
}
