/*
 * Supplies the work activities and progress specifics for field report audit logging by overriding
 * PJFieldReportLoggingServiceBaseModel members for PJFRWorkActivitiesFull. Construction fixes the
 * audit repository and both table names, and the other overrides read the wrapped WorkActivities
 * record. Labels come from the PJ_WorkActivities metadata group, requested from the injected
 * metadata service on every call. Key fields identify the activity by its dates, description and
 * indexes. The modified-field list covers twelve columns in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.PJ.Logging
{
    public class PJFRWorkActivitiesLoggingService: PJFieldReportLoggingServiceBaseModel<PJFRWorkActivitiesFull>
    {
        #region Services

        /// <summary>
        /// Queried for the PJ_WorkActivities metadata group each time key fields or modified fields
        /// are built.
        /// </summary>
        private readonly IMasterSQLMetaDataService _metaDataService;

        #endregion

        #region Constructor

        public PJFRWorkActivitiesLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            // A null for either dependency stops construction with ArgumentNullException.
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            // Assigned once here because these overrides are get-only.
            PervasiveTableName = "PJF_FIELDREPORTS_WORK_ACTIVITIES";
            PervasiveTableHumanReadableName = "FieldReportWorkActivitiesAndProgress";
        }

        #endregion

        #region Protected Methods

        protected override sealed IAuditSetupRepository AuditSetupRepository { get; }

        protected override sealed string PervasiveTableHumanReadableName { get; }

        protected override sealed string PervasiveTableName { get; }

        /// <summary>
        /// Supplies the parent field report index from the work activity record.
        /// </summary>
        protected override sealed double GetFieldReportIndex(PJFRWorkActivitiesFull entity)
        {
            return entity.WorkActivities.Field_Report_Index;
        }


        protected override sealed IList<Tuple<string, string>> GetKeyFields(PJFRWorkActivitiesFull entity)
        {
            // The metadata indexer throws for any key that is not in the group.
            IDictionary<string, ELNETIA300.AccountingCore.Metadata.PropertyMetadata> metadata= _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_WorkActivities);

            // Start and End dates go through GetValueOrDefault, so an empty date is logged as the
            // type's default value instead of throwing. The other three values are converted with
            // ToString under the invariant culture.
            return new List<Tuple<string, string>>
            {
                new Tuple<string, string>(metadata["Start_Date"].FieldLabel,entity.WorkActivities.Start_Date.GetValueOrDefault().ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["End_Date"].FieldLabel, entity.WorkActivities.End_Date.GetValueOrDefault().ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Description"].FieldLabel,entity.WorkActivities.Description.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Field_Report_Index"].FieldLabel,entity.WorkActivities.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Wrk_Activity_Index"].FieldLabel,entity.WorkActivities.Wrk_Activity_Index.ToString(CultureInfo.InvariantCulture))
            };
        }

        protected override sealed Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRWorkActivitiesFull entity)
        {
            IDictionary<string, ELNETIA300.AccountingCore.Metadata.PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_WorkActivities);
            Dictionary<int, Tuple<string, string, string>> fieldActions = new Dictionary<int, Tuple<string, string, string>>();
            // Starting at -1 makes the keys run 0 to 11, one per statement below, so the order of
            // these lines defines the key each column is logged under.
            int index = -1;
            // The dates are passed unchanged here, unlike in GetKeyFields, where empty dates are
            // replaced by defaults.
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Start_Date"], entity.WorkActivities.Start_Date));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["End_Date"], entity.WorkActivities.End_Date));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Description"], entity.WorkActivities.Description));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Extra"], entity.WorkActivities.Extra));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Cost_Code"], entity.WorkActivities.Cost_Code));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Category"], entity.WorkActivities.Category));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Percent_Complete"], entity.WorkActivities.Percent_Complete));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Production_Units_in_Place"], entity.WorkActivities.Production_Units_in_Place));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_WAP_UD_Txt"], entity.WorkActivities.FR_WAP_UD_Txt));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_WAP_UD_Dt"], entity.WorkActivities.FR_WAP_UD_Dt));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_WAP_UD_Chk"], entity.WorkActivities.FR_WAP_UD_Chk));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_WAP_UD_Num"], entity.WorkActivities.FR_WAP_UD_Num));
            return fieldActions;
        }
        #endregion
    }
}
