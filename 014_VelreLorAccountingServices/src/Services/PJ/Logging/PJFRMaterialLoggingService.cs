/*
 * Supplies the material-line specifics to the inherited field-report logging base model: table
 * names, the field report index, labelled key values and ordered change records. The PJ_Materials
 * metadata group gives the labels for GetKeyFields and the per-field metadata for
 * GetModifiedFieldsToLog. Three optional related contacts take the first three log positions. Each
 * of those slots holds either a name record or null, so the numbering of the material columns
 * after them never shifts with which contacts are present.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Services.Common.MetaData;
using MasterMetaData = VelreLor.AccountingServices.Services.Common.MetaData.MasterSQLMetaDataService;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    public class PJFRMaterialLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRMaterialFull>
    {
        private readonly IMasterSQLMetaDataService _metaDataService;

        public PJFRMaterialLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            // Both dependencies are checked in order and throw ArgumentNullException when missing.
            // The get-only table-name overrides can only receive their values here.
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            PervasiveTableName = "PJF_FIELDREPORTS_MATERIAL";
            PervasiveTableHumanReadableName = "FieldReportMaterial";
        }

        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

        protected sealed override string PervasiveTableHumanReadableName { get; }

        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// The index comes from the nested Material record, so that record must be non-null
        /// whenever the base model asks for it.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFRMaterialFull entity) => entity.Material.Field_Report_Index;

        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRMaterialFull entity)
        {
            // The indexer throws KeyNotFoundException if any of these column names is not in the
            // PJ_Materials group.
            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.PJ_Materials);

            //Any key fields can be set here they will just be included in the log file
            var keyFields = new List<Tuple<string, string>>
            {
                new Tuple<string, string>(metadata["Ticket_Number"].FieldLabel, entity.Material.Ticket_Number.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Description"].FieldLabel, entity.Material.Description.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Field_Report_Index"].FieldLabel, entity.Material.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Material_Index"].FieldLabel, entity.Material.Material_Index.ToString(CultureInfo.InvariantCulture)),
            };

            // The keys are ticket number, description, field report index and material index, in
            // that order. ToString with the invariant culture keeps numeric text independent of
            // the server locale.
            return keyFields;
        }

        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRMaterialFull entity)
        {
            Dictionary<int, Tuple<string, string, string>> fieldLogDictionary = new Dictionary<int, Tuple<string, string, string>>();

            //Key is a sequence indicator to say in what order the fields should be logged in
            //Value is what field is being changed by what new and old value.
            //Here we are supplying the metadata to the base logging so that it can determine what fields need to be logged or not

            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.PJ_Materials);
            // Pre-incrementing from -1 gives keys 0 through 12: 0 to 2 for the contacts and 3 to
            // 12 for the ten material columns.
            int i = -1;

            // Add reserves key 0 with null first, so the slot exists even with no receiver; the
            // indexer then only overwrites it. Each contact name is logged as the new value with a
            // null old value, so a missing ABContact yields a null name.
            fieldLogDictionary.Add(++i, null);
            if (entity.ReceivedBy != null)
            {
                // Contact names are logged as new values with a null old value; a missing ABContact
                // gives a null name.
                fieldLogDictionary[i] = new Tuple<string, string, string>("Received By", entity.ReceivedBy.ABContact?.Contact_name, null);
            }

            // Key 1 is reserved the same way for the vendor contact, and stays null when
            // PurchasedFrom is absent.
            fieldLogDictionary.Add(++i, null);
            if (entity.PurchasedFrom != null)
            {
                fieldLogDictionary[i] = new Tuple<string, string, string>("Purchased From", entity.PurchasedFrom.ABContact?.Contact_name, null);
            }

            // Key 2 is reserved for the freight contact, which leaves the first column record at
            // key 3 in every case.
            fieldLogDictionary.Add(++i, null);
            if (entity.FreightCompany != null)
            {
                fieldLogDictionary[i] = new Tuple<string, string, string>("Freight Company", entity.FreightCompany.ABContact?.Contact_name, null);
            }

            // Each column record comes from the inherited GetFieldModificationInfo, given that
            // column's metadata and the entity's current value.
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Ticket_Number"], entity.Material.Ticket_Number));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Received_Time"], entity.Material.Received_Time));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Quantity"], entity.Material.Quantity));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Quantity_UOM"], entity.Material.Quantity_UOM));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Description"], entity.Material.Description));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Purchase_Order"], entity.Material.Purchase_Order));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_MAT_UD_Chk"], entity.Material.FR_MAT_UD_Chk));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_MAT_UD_Dt"], entity.Material.FR_MAT_UD_Dt));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_MAT_UD_Num"], entity.Material.FR_MAT_UD_Num));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_MAT_UD_Txt"], entity.Material.FR_MAT_UD_Txt));

            // The returned dictionary always has 13 keys, though up to three of its values may be
            // null.
            return fieldLogDictionary;
        }
    }
}
