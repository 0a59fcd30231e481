/*
 * Supplies the subcontractor-line specifics to the inherited field-report logging base model:
 * table names, the field report index, labelled key values and ordered change records. The
 * Subcontractor metadata group gives the column labels and per-field metadata. The optional
 * subcontractor contact is written both as a key value and as the first change slot. That slot
 * keeps its position as null when no contact is attached, so the column records always start at
 * key 1.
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
    public class PJFRSubcontractorLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRSubcontractorFull>
    {
        private readonly IMasterSQLMetaDataService _metaDataService;

        public PJFRSubcontractorLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            // Each dependency throws ArgumentNullException when null. The table-name overrides are
            // get-only, so the constructor is their only assignment point.
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            PervasiveTableName = "PJF_FIELDREPORTS_SUBCONTRACTOR";
            PervasiveTableHumanReadableName = "FieldReportSubcontractor";
        }

        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

        protected sealed override string PervasiveTableHumanReadableName { get; }

        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// The index comes from the nested Subcontractor record, which must be non-null.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFRSubcontractorFull entity) => entity.Subcontractor.Field_Report_Index;

        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRSubcontractorFull entity)
        {
            // The Subcontractor group must contain every column name used below, or the indexer
            // throws KeyNotFoundException.
            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.Subcontractor);

            //Any key fields can be set here they will just be included in the log file
            var keyFields = new List<Tuple<string, string>>
            {
                new Tuple<string, string>("Subcontractor", entity.SubcontractorContact?.ABContact?.Contact_name),
                new Tuple<string, string>(metadata["Field_Report_Index"].FieldLabel, entity.Subcontractor.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Subcontractor_Index"].FieldLabel, entity.Subcontractor.Subcontractor_Index.ToString(CultureInfo.InvariantCulture)),
            };

            // The contact name uses null-conditional access, so a missing contact or ABContact
            // gives a null value under the literal label "Subcontractor" instead of throwing.
            return keyFields;
        }

        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRSubcontractorFull entity)
        {
            Dictionary<int, Tuple<string, string, string>> fieldLogDictionary = new Dictionary<int, Tuple<string, string, string>>();

            //Key is a sequence indicator to say in what order the fields should be logged in
            //Value is what field is being changed by what new and old value.
            //Here we are supplying the metadata to the base logging so that it can determine what fields need to be logged or not

            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.Subcontractor);
            // Pre-incrementing from -1 gives key 0 to the contact slot and keys 1 through 5 to the
            // five columns.
            int i = -1;

            // The null placeholder reserves key 0 so that the later indexer assignment only
            // replaces it. Without a contact the value stays null, and the column keys do not
            // shift.
            fieldLogDictionary.Add(++i, null);
            if (entity.SubcontractorContact != null)
            {
                // The contact name is logged as the new value with a null old value.
                fieldLogDictionary[i] = new Tuple<string, string, string>("Subcontractor", entity.SubcontractorContact.ABContact.Contact_name, null);
            }

            // Each record comes from the inherited GetFieldModificationInfo, given the column's
            // metadata and current value.
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Trade"], entity.Subcontractor.Trade));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_SUB_UD_Txt"], entity.Subcontractor.FR_SUB_UD_Txt));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_SUB_UD_Dt"], entity.Subcontractor.FR_SUB_UD_Dt));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_SUB_UD_Chk"], entity.Subcontractor.FR_SUB_UD_Chk));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_SUB_UD_Num"], entity.Subcontractor.FR_SUB_UD_Num));

            // Six keys are always present, and only key 0 can hold null.
            return fieldLogDictionary;
        }
    }
}
