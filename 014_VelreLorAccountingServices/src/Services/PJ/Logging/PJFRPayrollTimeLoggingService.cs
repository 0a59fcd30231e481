/*
 * Supplies the payroll-time specifics to the inherited field-report logging base model: table
 * names, the field report index, labelled key values and ordered change records. Both entity
 * methods look up the PJ_Payroll metadata group on each call. GetKeyFields uses only the labels
 * from that group. GetModifiedFieldsToLog passes each column's metadata, with its current value,
 * to the inherited GetFieldModificationInfo. Unlike the material and subcontractor loggers, no
 * related contact is logged here, so every position is a column record.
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
    public class PJFRPayrollTimeLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRPayrollTimeFull>
    {
        private readonly IMasterSQLMetaDataService _metaDataService;

        public PJFRPayrollTimeLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            // The null checks run before any assignment. The get-only overrides cannot be set
            // later, so the table identity of an instance is fixed here.
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            PervasiveTableName = "PJF_FIELDREPORTS_PAYROLL_TIME";
            PervasiveTableHumanReadableName = "FieldReportPayrollTime";
        }

        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

        protected sealed override string PervasiveTableHumanReadableName { get; }

        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// The field report index is taken from the nested PayrollTime record, which must therefore
        /// be non-null.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFRPayrollTimeFull entity) => entity.PayrollTime.Field_Report_Index;

        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRPayrollTimeFull entity)
        {
            // Every column name used below must exist in the PJ_Payroll group, or the indexer
            // throws KeyNotFoundException.
            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.PJ_Payroll);

            //Any key fields can be set here they will just be included in the log file
            var keyFields = new List<Tuple<string, string>>
            {
                new Tuple<string, string>(metadata["Field_Report_Index"].FieldLabel, entity.PayrollTime.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Payroll_Index"].FieldLabel, entity.PayrollTime.Payroll_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["PR_Employee_ID"].FieldLabel, entity.PayrollTime.PR_Employee_ID.ToString(CultureInfo.InvariantCulture)),
            };

            // The key list order is field report index, payroll index, then employee ID.
            // Invariant-culture formatting means a value such as 7.25 prints as "7.25" whatever
            // the locale.
            return keyFields;
        }

        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRPayrollTimeFull entity)
        {
            Dictionary<int, Tuple<string, string, string>> fieldLogDictionary = new Dictionary<int, Tuple<string, string, string>>();

            //Key is a sequence indicator to say in what order the fields should be logged in
            //Value is what field is being changed by what new and old value.
            //Here we are supplying the metadata to the base logging so that it can determine what fields need to be logged or not

            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.PJ_Payroll);

            // With i starting at -1, the thirteen Adds below receive keys 0 through 12 in the
            // order written. That order is the log order described in the comment above.
            int i = -1;

            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Units_of_Work"], entity.PayrollTime.Units_of_Work));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Payroll_Pay_ID"], entity.PayrollTime.Payroll_Pay_ID));
            // The employee ID is also a key field, so it appears in both the key list and the
            // change records.
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["PR_Employee_ID"], entity.PayrollTime.PR_Employee_ID));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Payroll_Date"], entity.PayrollTime.Payroll_Date));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Extra"], entity.PayrollTime.Extra));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Cost_Code"], entity.PayrollTime.Cost_Code));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Category"], entity.PayrollTime.Category));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["App_of_Origin_Batch"], entity.PayrollTime.App_of_Origin_Batch));
            // Moving a line here changes its key and every key after it. Reusing a key would make
            // Dictionary.Add throw ArgumentException.
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Sent_to_Payroll"], entity.PayrollTime.Sent_to_Payroll));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_PRT_UD_Txt"], entity.PayrollTime.FR_PRT_UD_Txt));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_PRT_UD_Num"], entity.PayrollTime.FR_PRT_UD_Num));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_PRT_UD_Dt"], entity.PayrollTime.FR_PRT_UD_Dt));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_PRT_UD_Chk"], entity.PayrollTime.FR_PRT_UD_Chk));

            // The result always holds keys 0 through 12, one per listed PJ_Payroll column.
            return fieldLogDictionary;
        }
    }
}
