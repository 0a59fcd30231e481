/*
 * Returns the journal-entry observation list for a field report. GetList validates the request and
 * then passes the same DTO to the repository, returning the repository's list unchanged.
 */
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using Sage.SUDA.dbo;
using System;
using Constants = VelreLor.AccountingCore.Constants.PJConstants;
using PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST = Sage.SUDA.dbo.PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    public class PJFRJournalEntrySQLService : IPJFRJournalEntrySQLService
    {
        private readonly IPJFRJournalEntrySQLRepository _repository;
        private readonly IPJFRObservationSQLServiceValidator<Sage.SUDA.dbo.PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST> _validator;

        public PJFRJournalEntrySQLService(IPJFRJournalEntrySQLRepository repository,
            IPJFRObservationSQLServiceValidator<Sage.SUDA.dbo.PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST> validator)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST GetList(PJFRObservationListDTO dto)
        {
            // A blank row instance is made only to be handed to the validator with the DTO. It is
            // neither filled nor returned.
            var list = new Sage.SUDA.dbo.PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST();
            _validator.ValidateGetList(dto, list);

            // The repository receives the caller's DTO as given.
            return _repository.GetList(dto);
        }
    }
}
