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
    /// SQL service for visitor observations
    /// </summary>
    public class PJFRVisitorSQLService : IPJFRVisitorSQLService
    {
        /// <summary>
        /// field report visitors type sql repository
        /// </summary>
        private readonly IPJFRVisitorSQLRepository _repository;

        /// <summary>
        /// validator for visitor observation 
        /// </summary>
        private readonly IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> _validator;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="repository">field report visitors type sql repository</param>
        /// <param name="validator">validator</param>
        public PJFRVisitorSQLService(
            IPJFRVisitorSQLRepository repository, 
            IPJFRObservationSQLServiceValidator<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS> validator)
        {
            // Both dependencies are required; a null either one fails at construction.
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        /// <summary>
        /// Gets the list of visitor for a FR
        /// </summary>
        /// <param name="dto">criteria for the list</param>
        /// <returns>list of visitor</returns>
        public PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO dto)
        {
            // An empty row gives the validator the column set to check the sort field against.
            var dummy = new PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS();

            _validator.ValidateGetList(dto, dummy);
            return _repository.GetList(dto);
        }
    }
}
