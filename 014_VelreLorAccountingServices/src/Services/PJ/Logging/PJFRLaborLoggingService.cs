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
    /// <summary>
    /// Supplies the base logger with the table names, key fields and ordered field list for a field
    /// report labor entry.
    /// </summary>
    public class PJFRLaborLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRLaborFull>
    {
        private readonly IMasterSQLMetaDataService _metaDataService;

        public PJFRLaborLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            PervasiveTableName = "PJF_FIELDREPORTS_LABOR";
            PervasiveTableHumanReadableName = "FieldReportLabor";
        }

        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

        protected sealed override string PervasiveTableHumanReadableName { get; }

        protected sealed override string PervasiveTableName { get; }

        protected sealed override double GetFieldReportIndex(PJFRLaborFull entity) => entity.Labor.Field_Report_Index;

        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRLaborFull entity)
        {
            // Every name indexed below must exist in the Labor metadata group, or the lookup
            // throws KeyNotFoundException.
            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.Labor);

            //Any key fields can be set here they will just be included in the log file
            var keyFields = new List<Tuple<string, string>>
            {
                new Tuple<string, string>("Employee", entity.Employee?.ABContact?.Contact_name),
                new Tuple<string, string>(metadata["Field_Report_Index"].FieldLabel, entity.Labor.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Labor_Index"].FieldLabel, entity.Labor.Labor_Index.ToString(CultureInfo.InvariantCulture)),
            };

            return keyFields;
        }

        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRLaborFull entity)
        {
            Dictionary<int, Tuple<string, string, string>> fieldLogDictionary = new Dictionary<int, Tuple<string, string, string>>();

            //Key is a sequence indicator to say in what order the fields should be logged in
            //Value is what field is being changed by what new and old value.
            //Here we are supplying the metadata to the base logging so that it can determine what fields need to be logged or not

            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.Labor);
            // Starts at -1 so the first pre-increment yields key 0.
            int i = -1;

            // Key 0 is always reserved, even when there is no employee, so the later field keys
            // stay at 1..6 whatever the employee state is.
            fieldLogDictionary.Add(++i, null);

            if (entity.Employee != null)
            {
                // The employee name is logged as a plain new value with a null old value;
                // a missing ABContact gives a null name, as in GetKeyFields.
                fieldLogDictionary[i] = new Tuple<string, string, string>("Employee", entity.Employee.ABContact?.Contact_name, null);
            }

            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Regular_Hours_Worked"], entity.Labor.Regular_Hours_Worked));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Overtime_Hours_Worked"], entity.Labor.Overtime_Hours_Worked));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_LBR_UD_Txt"], entity.Labor.FR_LBR_UD_Txt));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_LBR_UD_Dt"], entity.Labor.FR_LBR_UD_Dt));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_LBR_UD_Chk"], entity.Labor.FR_LBR_UD_Chk));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_LBR_UD_Num"], entity.Labor.FR_LBR_UD_Num));

            return fieldLogDictionary;
        }
    }
}
