/*
 * Reads, adds, updates and removes the custom-field record of an RFI through a generic
 * custom-fields repository. Get and Remove build a criteria dictionary; Add and Update hand the
 * entity to the repository's object methods.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using System;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Services.PJ
{
    public class PJRFICustomFieldsService : Interfaces.Service.PJ.MetaData.IPJRFICustomFieldsService
    {
        private readonly ICustomFieldsRepository _pjrfiCustomFieldsRepository;

        public PJRFICustomFieldsService(ICustomFieldsRepository customFieldsRepository)
        {
            _pjrfiCustomFieldsRepository = customFieldsRepository ?? throw new ArgumentNullException(nameof(customFieldsRepository));
        }

        public CustomFields Get(double key)
        {
            // The one criterion is the column "RCID" equal to key, so Get and Remove address the
            // same record for a given key.
            var criteria = new Dictionary<string, object>() { { "RCID", key } };
            return _pjrfiCustomFieldsRepository.Get(criteria);
        }
        public void Remove(double key)
        {
            var criteria = new Dictionary<string, object>() { { "RCID", key } };
            // Uses the same RCID criterion as Get.
            _pjrfiCustomFieldsRepository.Remove(criteria);
        }
        public void Add(CustomFields entity)
        {
            _pjrfiCustomFieldsRepository.ObjectAdd(entity);
        }
        public void Update(CustomFields entity)
        {
            _pjrfiCustomFieldsRepository.ObjectUpdate(entity);
        }
    }
}
