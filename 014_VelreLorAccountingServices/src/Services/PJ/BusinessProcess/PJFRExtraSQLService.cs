/*
 * Returns one page of extra rows, with their contact, for a field report. The request goes to a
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
    public class PJFRExtraSQLService : IPJFRExtraSQLService
    {
        private readonly IPJFRExtraSQLRepository _repository;
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> _validator;

        public PJFRExtraSQLService(
            IPJFRExtraSQLRepository repository,
            IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT> validator)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            PJF_FIELDREPORTS__EXTRA_WITH_CONTACT value = new PJF_FIELDREPORTS__EXTRA_WITH_CONTACT();
            // A new, unpopulated entity is passed with the request, and the repository query runs
            // only after this validator call returns.
            _validator.ValidateGetList(dto, value);

            return _repository.GetList(dto);
        }
    }
}
