using Sage.Business.ELNETIA.DataEngine.Interfaces;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services.PJ.BusinessProcess;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SUDA.dbo;
using System;

namespace VelreLor.AccountingServices.Services.PJ.BusinessProcess
{
    /// <summary>
    /// SQL service for material observations
    /// </summary>
    public class PJFRMaterialsSQLService : IPJFRMaterialsSQLService
    {
        /// <summary>
        /// field report materials type sql repository
        /// </summary>
        private readonly IPJFRMaterialsSQLRepository _repository;

        /// <summary>
        /// validator for material observation 
        /// </summary>
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> _validator;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repository">field report materials type sql repository</param>
        /// <param name="validator">validator</param>
        public PJFRMaterialsSQLService(
            IPJFRMaterialsSQLRepository repository, 
            IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS> validator)
        {
            // Both dependencies are required; a null either one fails at construction rather than
            // on the first list call.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        /// <summary>
        /// Gets the list of material for a FR
        /// </summary>
        /// <param name="dto">criteria for the list</param>
        /// <returns>list of material</returns>
        public PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // The validator takes an empty row so it can check the requested sort field and paging
            // against this row type's columns; the instance itself is never stored or returned.
            var dummy = new PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS();

            _validator.ValidateGetList(dto, dummy);
            // The repository is reached only after validation passes, so an invalid request throws
            // before any query runs.
            return _repository.GetList(dto);
        }
    }
}
