using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Interfaces.Service.PJ;

namespace VelreLor.AccountingServices.Services.PJ
{
    /// <summary>
    /// The PJ Transmittal Custom Fields Service implements CRUD operations 
    /// and communicates with the PJ Transmittal Custom Fields repository.
    /// </summary>
    public class PJTransmittalCustomFieldsService : IPJTransmittalCustomFieldsService
    {
        private readonly ICustomFieldsRepository _pjTransmittalCustomFieldsRepository;

        /// <summary>
        /// Creates the service over the PJ Transmittal custom fields repository.
        /// </summary>
        public PJTransmittalCustomFieldsService(ICustomFieldsRepository pjTransmittalCustomFieldsRepository)
        {
            // A null repository fails here at construction rather than on the first data call.
            ValidateParameter.IsNotNull(pjTransmittalCustomFieldsRepository, "pjTransmittalCustomFieldsRepository");
            _pjTransmittalCustomFieldsRepository = pjTransmittalCustomFieldsRepository;
        }

        /// <summary>
        /// Adds a new record to the database
        /// </summary>
        /// <param name="entity">Custom fields data to be recorded</param>
        public void Add(CustomFields entity)
        {
            _pjTransmittalCustomFieldsRepository.ObjectAdd(entity);
        }

        /// <summary>
        /// Returns a single Custom Field record by PK id
        /// </summary>
        /// <param name="key">Record PK Id</param>
        /// <returns>Custom fields entity</returns>
        public CustomFields Get(double key)
        {
            // Records are keyed by the single column "TCID"; the key passed in is the transmittal
            // index, so each transmittal has at most one custom fields row.
            IDictionary<string, object> primaryKey = new Dictionary<string, object>
            {
                {"TCID", key}
            };

            return _pjTransmittalCustomFieldsRepository.Get(primaryKey);
        }

        /// <summary>
        /// Removes a record by PK id
        /// </summary>
        /// <param name="key">Record PK id</param>
        public void Remove(double key)
        {
            // Uses the same single-column "TCID" key as Get, so only the custom fields row for
            // this transmittal is removed.
            IDictionary<string, object> primaryKey = new Dictionary<string, object>
            {
                {"TCID", key}
            };

            _pjTransmittalCustomFieldsRepository.Remove(primaryKey);
        }

        /// <summary>
        /// Updates PJ Transmittal Custom Fields record if it exists in the database, and if not, 
        /// inserts it 
        /// </summary>
        /// <param name="entity">Custom fields data to be recorded in the database</param> 
        public void Update(CustomFields entity)
        {
            // Update inserts the record when it does not exist yet, so callers need not check
            // existence before saving.
            _pjTransmittalCustomFieldsRepository.ObjectUpdate(entity);
        }
    }
}
