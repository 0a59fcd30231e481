/*
 * Builds audit-log content for field report equipment rows. The constructor sets the table name
 * and the display name. The overrides supply the values that the shared field report logging base
 * reads. The base's title formatting combines PervasiveTableHumanReadableName with
 * GetFieldReportIndex, giving for example "FieldReportEquipment <change> on <date> at <time> for
 * Field Report 42". GetKeyFields returns label/value pairs that identify the row.
 * GetModifiedFieldsToLog returns an ordered, zero-based map of per-field entries. Both take their
 * labels from the PJ_Equipment metadata group.
 */
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.AccountingCore.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    public class PJFREquipmentLoggingService : PJFieldReportLoggingServiceBaseModel<PJFREquipmentFull>
    {
        /// <summary>
        /// Source of the field labels; both GetKeyFields and GetModifiedFieldsToLog look up the
        /// PJ_Equipment group through it on every call.
        /// </summary>
        private readonly IMasterSQLMetaDataService _metaDataService;
        /// <summary>
        /// Either null argument throws ArgumentNullException, so the overridden properties are
        /// never left null after construction.
        /// </summary>
        public PJFREquipmentLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));

            // Table name stays fixed for the life of the instance, because the overriding
            // properties are get-only.
            PervasiveTableName = "PJF_FIELDREPORTS_EQUIPMENT";
            PervasiveTableHumanReadableName = "FieldReportEquipment";
        }

        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }
        protected sealed override string PervasiveTableName { get; }
        protected sealed override string PervasiveTableHumanReadableName { get; }

        /// <summary>
        /// Supplies the number that the base title ends with, read straight from the wrapped
        /// equipment row.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFREquipmentFull entity)
        {
            return entity.Equipment.Field_Report_Index;
        }

        /// <summary>
        /// Each pair is a metadata label and the row's value formatted with the invariant culture,
        /// so the values read the same whatever the server's locale.
        /// </summary>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFREquipmentFull entity)
        {
            var metaData = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_Equipment);
            return new List<Tuple<string, string>> {
                new Tuple<string, string>(metaData["Description"].FieldLabel,entity.Equipment.Description.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metaData["Equipment"].FieldLabel,entity.Equipment.Equipment.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metaData["Field_Report_Index"].FieldLabel,entity.Equipment.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metaData["Equipment_Index"].FieldLabel,entity.Equipment.Equipment_Index.ToString(CultureInfo.InvariantCulture))
            };
        }

        /// <summary>
        /// Keys run 0 to 11 in the order the calls appear, so the position of a line here fixes its
        /// key; inserting a field shifts every later key.
        /// </summary>
        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFREquipmentFull entity)
        {
            var fields = new Dictionary<int, Tuple<string, string, string>>();
            var metaData = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_Equipment);
            // Starting at -1 lets each ++i hand out the next key, beginning at 0.
            int i = -1;
            fields.Add(++i, GetFieldModificationInfo(metaData["Description"], entity.Equipment.Description));
            fields.Add(++i, GetFieldModificationInfo(metaData["Equipment"], entity.Equipment.Equipment));
            fields.Add(++i, GetFieldModificationInfo(metaData["Active_Hours"], entity.Equipment.Active_Hours));
            fields.Add(++i, GetFieldModificationInfo(metaData["Idle_Hours"], entity.Equipment.Idle_Hours));
            fields.Add(++i, GetFieldModificationInfo(metaData["Reading"], entity.Equipment.Reading));
            fields.Add(++i, GetFieldModificationInfo(metaData["Reading_Unit_Of_Measure"], entity.Equipment.Reading_Unit_Of_Measure));
            fields.Add(++i, GetFieldModificationInfo(metaData["Ownership_or_Rental"], entity.Equipment.Ownership_or_Rental));
            // Key 7 is reserved before the check, so the user-defined fields keep keys 8 to 11
            // whether or not a renting party exists; with no renting party the entry stays null.
            fields.Add(++i, null);
            if (entity.RentingParty != null)
            {
                // The indexer replaces the reserved null. The label is a literal rather than
                // metadata, and the name is null when the party has no ABContact.
                fields[i] = new Tuple<string, string, string>("Renting Party", entity.RentingParty.ABContact?.Contact_name, null);
            }
            // The four user-defined fields always come last, as keys 8 through 11.
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_EQP_UD_Txt"], entity.Equipment.FR_EQP_UD_Txt));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_EQP_UD_Dt"], entity.Equipment.FR_EQP_UD_Dt));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_EQP_UD_Chk"], entity.Equipment.FR_EQP_UD_Chk));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_EQP_UD_Num"], entity.Equipment.FR_EQP_UD_Num));
            return fields;
        }
    }
}
