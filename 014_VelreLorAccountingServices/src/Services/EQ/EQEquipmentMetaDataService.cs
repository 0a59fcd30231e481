/*
 * Builds a property-metadata dictionary for the EQEquipment entity by reflecting over its public
 * properties and asking the equipment repository for each property's field definition. Each entry
 * carries the property's type name and uses the repository field length as both the formatted and
 * unformatted maximum. The Equipment property is the one entry also marked required and read-only.
 * The custom description service is only handed on to the base class.
 */
using System.Collections.Generic;
using System.Reflection;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Service.JC.MetaData;
using VelreLor.AccountingServices.Services.Common.MetaData;
using System;

namespace VelreLor.AccountingServices.Services.EQ
{
    public class EQEquipmentMetaDataService : MetaDataServiceBase, IEQEquipmentMetaDataService, Interfaces.Service.Common.MetaData.IMetaDataService
    {
        private readonly IEQEquipmentRepository _eqEquipmentRepository;

        public EQEquipmentMetaDataService(IEQEquipmentRepository eqEquipmentRepository,
            ISQLCustomDescriptionService customDescriptionService) : base(customDescriptionService)
        {
            _eqEquipmentRepository = eqEquipmentRepository ?? throw new ArgumentNullException("eqEquipmentRepository");
        }

        /// <summary>
        /// Creates metadata for a equipment document.
        /// </summary>
        public Dictionary<string, PropertyMetadata> CreateMetadata()
        {
            var metadata = new Dictionary<string, PropertyMetadata>();
            var properties = typeof(EQEquipment).GetProperties();

            foreach (PropertyInfo item in properties)
            {
                var fieldType = item.PropertyType.ToString();
                // GetFieldDef is called once per property, so the repository must return a
                // definition for every public property name of EQEquipment.
                var formattedFieldLength = _eqEquipmentRepository.GetFieldDef(item.Name).FieldLength;
                // Both maximums get the same value; for a field length of 10, FormattedMaxLength
                // and UnformattedMaxLength are each 10.
                var unformattedFieldLength = formattedFieldLength;
                var meta = new PropertyMetadata
                {
                    Name = item.Name,
                    FieldType = fieldType,
                    FormattedMaxLength = formattedFieldLength,
                    UnformattedMaxLength = unformattedFieldLength
                };

                switch (item.Name)
                {
                    // Only the Equipment key gets these flags here; every other property keeps
                    // whatever PropertyMetadata holds by default.
                    case "Equipment":
                        meta.RequiredField = true;
                        meta.ReadOnly = true;
                        break;
                }

                metadata.Add(item.Name, meta);
            }

            return metadata;
        }
    }
}
