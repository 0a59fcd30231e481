/*
 * Builds audit-log content for field report rows whose display name is
 * FieldReportExtraWorkOrderChangeOrder. The rows hold extras, work orders and change orders, and
 * their labels come from the PJ_Extra metadata group. The base title reads the row's
 * Field_Report_Index through GetFieldReportIndex. Both the key fields and the modified fields
 * start with the subcontractor's contact name, which is null when no subcontractor or contact is
 * attached. GetModifiedFieldsToLog returns eight entries under keys 0 to 7.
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
    public class PJFRExtraLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRExtraFull>
    {
        /// <summary>
        /// Queried for the PJ_Extra group on each call that builds labels.
        /// </summary>
        private readonly IMasterSQLMetaDataService _metaDataService;
        /// <summary>
        /// Rejects null dependencies with ArgumentNullException.
        /// </summary>
        public PJFRExtraLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));

            // The display name on the next line is the text that opens every log title for this
            // table.
            PervasiveTableName = "PJF_FIELDREPORTS_EXTRA";
            PervasiveTableHumanReadableName = "FieldReportExtraWorkOrderChangeOrder";
        }

        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }
        protected sealed override string PervasiveTableName { get; }
        protected sealed override string PervasiveTableHumanReadableName { get; }

        /// <summary>
        /// Number shown after "for Field Report" in the base title.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFRExtraFull entity)
        {
            return entity.Extra.Field_Report_Index;
        }
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRExtraFull entity)
        {
            var metaData = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_Extra);
            // The first pair uses a literal label. The null-conditional chain gives a null value
            // when the subcontractor or its contact is missing, instead of throwing.
            return new List<Tuple<string, string>> {
                new Tuple<string, string>("Subcontractor", entity.Subcontractor?.ABContact?.Contact_name),
                new Tuple<string, string>(metaData["Extra_Type"].FieldLabel,entity.Extra.Extra_Type.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metaData["Description"].FieldLabel,entity.Extra.Description.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metaData["Field_Report_Index"].FieldLabel,entity.Extra.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metaData["Extra_Index"].FieldLabel,entity.Extra.Extra_Index.ToString(CultureInfo.InvariantCulture))
            };
        }
        /// <summary>
        /// This override is not sealed, unlike its siblings, so a further subclass may still
        /// replace it.
        /// </summary>
        protected override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRExtraFull entity)
        {
            var fields = new Dictionary<int, Tuple<string, string, string>>();
            var metaData = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_Extra);
            // With ++i, keys start at 0 and run to 7.
            int i = -1;
            // Reserves key 0 for the subcontractor, so Extra_Type stays at key 1 either way.
            fields.Add(++i, null);
            if (entity.Subcontractor != null)
            {
                // Replaces the reserved null when a subcontractor is attached; the name may still
                // be null.
                fields[i] = new Tuple<string, string, string>("Subcontractor", entity.Subcontractor.ABContact?.Contact_name, null);
            }
            fields.Add(++i, GetFieldModificationInfo(metaData["Extra_Type"], entity.Extra.Extra_Type));
            fields.Add(++i, GetFieldModificationInfo(metaData["Identification_Number"], entity.Extra.Identification_Number));
            fields.Add(++i, GetFieldModificationInfo(metaData["Description"], entity.Extra.Description));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_XWC_UD_Txt"], entity.Extra.FR_XWC_UD_Txt));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_XWC_UD_Dt"], entity.Extra.FR_XWC_UD_Dt));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_XWC_UD_Chk"], entity.Extra.FR_XWC_UD_Chk));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_XWC_UD_Num"], entity.Extra.FR_XWC_UD_Num));
            return fields;
        }
    }
}
