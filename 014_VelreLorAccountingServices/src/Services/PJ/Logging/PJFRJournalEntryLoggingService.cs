/*
 * Supplies the journal-entry specifics to the inherited field-report logging base model: which
 * table is being logged, the field report index of an entity, a labelled list of key values, and
 * an ordered set of per-field change records. The constructor fixes the repository and table names
 * once, because those overrides are get-only. Both entity methods read the PJ_JournalEntry
 * metadata group from the injected metadata service. GetKeyFields uses that group only for display
 * labels. GetModifiedFieldsToLog hands each column's metadata, with the current value, to the
 * inherited GetFieldModificationInfo.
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
    public class PJFRJournalEntryLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRJournalEntryFull>
    {
        private readonly IMasterSQLMetaDataService _metaDataService;

        public PJFRJournalEntryLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            // A null metadata service throws before the repository argument is looked at, so no
            // half-built instance is ever returned.
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            PervasiveTableName = "PJF_FIELDREPORTS_JOURNAL_ENTRY";
            PervasiveTableHumanReadableName = "FieldReportJournalEntry";
        }

        /// <summary>
        /// The get-only overrides can be set only in the constructor, and sealed stops any further
        /// subclass from replacing them.
        /// </summary>
        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

        protected sealed override string PervasiveTableHumanReadableName { get; }

        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// The entity's JournalEntry must be non-null, because the index is read straight from that
        /// nested record.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFRJournalEntryFull entity) => entity.JournalEntry.Field_Report_Index;

        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRJournalEntryFull entity)
        {
            // The metadata indexer throws KeyNotFoundException for a missing column name, so every
            // string key below must match a key in the PJ_JournalEntry group exactly.
            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.PJ_JournalEntry);

            //Any key fields can be set here they will just be included in the log file
            var keyFields = new List<Tuple<string, string>>
            {
                new Tuple<string, string>(metadata["Journal_Entry_Description"].FieldLabel, entity.JournalEntry.Journal_Entry_Description.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Field_Report_Index"].FieldLabel, entity.JournalEntry.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Journal_Entry_Index"].FieldLabel, entity.JournalEntry.Journal_Entry_Index.ToString(CultureInfo.InvariantCulture)),
            };

            // The list order is description, field report index, then entry index, and numbers use
            // the invariant culture, so 2.5 prints as "2.5" on any locale.
            return keyFields;
        }

        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRJournalEntryFull entity)
        {
            Dictionary<int, Tuple<string, string, string>> fieldLogDictionary = new Dictionary<int, Tuple<string, string, string>>();

            //Key is a sequence indicator to say in what order the fields should be logged in
            //Value is what field is being changed by what new and old value.
            //Here we are supplying the metadata to the base logging so that it can determine what fields need to be logged or not

            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.PJ_JournalEntry);

            // Starting at -1 and pre-incrementing numbers the seven fields 0 through 6 in
            // statement order. Inserting a line renumbers every later field, and Dictionary.Add
            // throws on a repeated key, so each Add must advance i.
            int i = -1;

            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Journal_Cat"], entity.JournalEntry.Journal_Cat));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Journal_Entry_Description"], entity.JournalEntry.Journal_Entry_Description));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Time"], entity.JournalEntry.Time));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_JRN_UD_Txt"], entity.JournalEntry.FR_JRN_UD_Txt));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_JRN_UD_Dt"], entity.JournalEntry.FR_JRN_UD_Dt));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_JRN_UD_Chk"], entity.JournalEntry.FR_JRN_UD_Chk));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_JRN_UD_Num"], entity.JournalEntry.FR_JRN_UD_Num));

            return fieldLogDictionary;
        }
    }
}
