/*
 * Returns one page of event rows, with their contacts, for a field report. The request goes to a
 * validator first and is then read from the repository. The constructor rejects null dependencies
 * with ArgumentNullException.
 */
using System;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    public class PJFREventSQLService : IPJFREventSQLService
    {
        private readonly IPJFREventSQLRepository _repository;
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> _validator;

        public PJFREventSQLService(
            IPJFREventSQLRepository repository,
            IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS> validator)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__EVENT_WITH_CONTACTS value = new PJF_FIELDREPORTS__EVENT_WITH_CONTACTS();
            // A new, unpopulated entity is passed with the request, and the repository query runs
            // only after this validator call returns.
            _validator.ValidateGetList(dto, value);

            return _repository.GetList(dto);
        }
    }
}
