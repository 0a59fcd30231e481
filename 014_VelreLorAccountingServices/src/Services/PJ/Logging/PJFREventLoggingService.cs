/*
 * Builds audit-log content for field report event rows and names their table for the shared field
 * report logging base. The base title reads the event's Field_Report_Index through
 * GetFieldReportIndex. Key fields are the event type, the field report index and the event index,
 * labelled from the PJ_Event metadata group. GetModifiedFieldsToLog returns eleven entries under
 * keys 0 to 10. The first two entries are the employee and the party involved, and either one is
 * null when that contact is missing.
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
    public class PJFREventLoggingService : PJFieldReportLoggingServiceBaseModel<PJFREventFull>
    {
        /// <summary>
        /// Consulted for the PJ_Event group on every GetKeyFields and GetModifiedFieldsToLog call.
        /// </summary>
        private readonly IMasterSQLMetaDataService _metaDataService;
        /// <summary>
        /// A null argument throws ArgumentNullException before any property is set.
        /// </summary>
        public PJFREventLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));

            // Fixed for this instance; the base logging reads it through the get-only override.
            PervasiveTableName = "PJF_FIELDREPORTS_EVENT";
            PervasiveTableHumanReadableName = "FieldReportEvent";
        }

        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }
        protected sealed override string PervasiveTableName { get; }
        protected sealed override string PervasiveTableHumanReadableName { get; }

        /// <summary>
        /// Feeds the "for Field Report" number in the base title.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFREventFull entity)
        {
            return entity.Event.Field_Report_Index;
        }
        /// <summary>
        /// Three identifying pairs, each value formatted with the invariant culture.
        /// </summary>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFREventFull entity)
        {
            var metaData = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_Event);
            return new List<Tuple<string, string>> {
                new Tuple<string, string>(metaData["FR_Event_Type"].FieldLabel,entity.Event.FR_Event_Type.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metaData["Field_Report_Index"].FieldLabel,entity.Event.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metaData["Event_Index"].FieldLabel,entity.Event.Event_Index.ToString(CultureInfo.InvariantCulture)),
            };
        }

        /// <summary>
        /// Key order is positional, so moving a line changes the key that its field is logged
        /// under.
        /// </summary>
        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFREventFull entity)
        {
            var fields = new Dictionary<int, Tuple<string, string, string>>();
            var metaData = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_Event);
            // Starts below zero so that the first ++i yields key 0.
            int i = -1;
            // Key 0 is reserved for the employee, which keeps every later key stable whether or
            // not an employee is attached.
            fields.Add(++i, null);
            if (entity.Employee != null)
            {
                // Overwrites the reserved slot. The contact name may itself be null when ABContact
                // is absent, and the third tuple element is left null.
                fields[i] = new Tuple<string, string, string>("Employee", entity.Employee.ABContact?.Contact_name, null);
            }
            // Key 1 is reserved the same way for the party involved; it stays null when there is
            // none.
            fields.Add(++i, null);
            if (entity.PartyInvolved != null)
            {
                fields[i] = new Tuple<string, string, string>("Party Involved", entity.PartyInvolved.ABContact?.Contact_name, null);
            }
            // From key 2 onward every entry comes from the metadata, ending with the user-defined
            // fields at keys 7 to 10.
            fields.Add(++i, GetFieldModificationInfo(metaData["From_Time"], entity.Event.From_Time));
            fields.Add(++i, GetFieldModificationInfo(metaData["To_Time"], entity.Event.To_Time));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_Event_Type"], entity.Event.FR_Event_Type));
            fields.Add(++i, GetFieldModificationInfo(metaData["Equipment"], entity.Event.Equipment));
            fields.Add(++i, GetFieldModificationInfo(metaData["Equipment_Description"], entity.Event.Equipment_Description));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_EVT_UD_Chk"], entity.Event.FR_EVT_UD_Chk));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_EVT_UD_Dt"], entity.Event.FR_EVT_UD_Dt));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_EVT_UD_Num"], entity.Event.FR_EVT_UD_Num));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_EVT_UD_Txt"], entity.Event.FR_EVT_UD_Txt));
            return fields;
        }
    }
}
