/*
 * Returns the spec sections of a job as SpecSection and Description pairs, sorted by section. The
 * validator returns messages instead of throwing, and any messages become a single
 * ArgumentException. Valid requests go to the repository, and its view rows are projected into
 * business entities. The constructor rejects null dependencies, so both are always set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories;

namespace VelreLor.AccountingServices.Services
{
    public class PJSpecSectionSQLService : IPJSpecSectionSQLService
    {

        private readonly IPJSpecSectionSQLRepository _repository;
        private readonly IPJSpecSectionSQLServiceValidator _pjSpecSectionSQLServiceValidator;

        /// <summary>
        /// Constructor for interacting with job spec section table
        /// </summary>
        /// <param name="repository">PJM_MASTER__JOB_SPEC_SECTION_VIEW</param>
        public PJSpecSectionSQLService(
            IPJSpecSectionSQLRepository repository, 
            IPJSpecSectionSQLServiceValidator pjSpecSectionSQLServiceValidator)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _pjSpecSectionSQLServiceValidator = pjSpecSectionSQLServiceValidator ??
                                    throw new ArgumentNullException(nameof(pjSpecSectionSQLServiceValidator));
        }
        /// <summary>
        /// Get all specification using job id
        /// </summary>
        /// <param name="request">Request criteria to retrieve the list</param>
        /// <returns>IEnumerable of View of SUDA PJM_MASTER__JOB_SPEC_SECTION_VIEW</returns>
        /// <exception cref="ArgumentException">Throws when the request fails validation</exception>
        public IEnumerable<AccountingCore.BusinessEntity.PJSpecSectionForList> GetList(JobSpecSectionListDTO request)
        {
            // An empty sequence means the request passed; each entry is one failure message.
            IEnumerable<string> exceptions = this._pjSpecSectionSQLServiceValidator.ValidateGet(request);

            if (exceptions.Any())
            {
                // Messages are joined with CRLF, e.g. "A" and "B" become "A\r\nB" in one exception
                // message.
                throw new ArgumentException(string.Join("\r\n", exceptions));
            }

            IEnumerable<Sage.SUDA.dbo.PJM_MASTER__JOB_SPEC_SECTION_VIEW> list = this._repository.GetListByJobIndex(
                            request);

            List<AccountingCore.BusinessEntity.PJSpecSectionForList> returnList = new List<AccountingCore.BusinessEntity.PJSpecSectionForList>();

            // ForEach is the ObjectBuilder2 extension over IEnumerable; only SpecSection and
            // Description are copied from each row.
            list.ForEach(v => returnList.Add(new AccountingCore.BusinessEntity.PJSpecSectionForList
            {
                SpecSection = v.SpecSection,
                Description = v.Description,
            }));

            // Uses the default string comparer, so sections sort as text: "10" comes before "9".
            // The sort is deferred until the caller enumerates.
            return returnList.OrderBy(a => a.SpecSection);
        }
    }
}
