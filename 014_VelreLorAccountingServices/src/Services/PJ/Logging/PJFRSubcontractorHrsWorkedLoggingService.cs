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
    /// Hours-worked rows use a separate base class that groups by subcontract index rather than by
    /// field report index.
    /// </summary>
    public class PJFRSubcontractorHrsWorkedLoggingService : PJFSubcontractorHrsWorkedLoggingServiceBaseModel<PJFRSubcontractorHrsWorked>
    {
        private readonly IMasterSQLMetaDataService _metaDataService;

        public PJFRSubcontractorHrsWorkedLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            PervasiveTableName = "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED";
            PervasiveTableHumanReadableName = "FieldReportSubcontractorHoursWorked";
        }

        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }

        protected sealed override string PervasiveTableHumanReadableName { get; }

        protected sealed override string PervasiveTableName { get; }

        /// <summary>
        /// The grouping value is the subcontract index, so these rows are filed under their
        /// subcontract line rather than directly under a report.
        /// </summary>
        protected sealed override double GetSubcontractorIndex(PJFRSubcontractorHrsWorked entity) => entity.Subcontract_Index;

        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRSubcontractorHrsWorked entity)
        {
            // Every name indexed below must exist in the PJ_SubcontractorHrsWorked metadata group,
            // or the lookup throws KeyNotFoundException.
            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.PJ_SubcontractorHrsWorked);

            //Any key fields can be set here they will just be included in the log file
            var keyFields = new List<Tuple<string, string>>
            {
                new Tuple<string, string>(metadata["FR_Sub_Class"].FieldLabel, entity.FR_Sub_Class.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Subcontract_Index"].FieldLabel, entity.Subcontract_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Sub_Hrs_Wrkd_Index"].FieldLabel, entity.Sub_Hrs_Wrkd_Index.ToString(CultureInfo.InvariantCulture)),
            };

            return keyFields;
        }

        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRSubcontractorHrsWorked entity)
        {
            Dictionary<int, Tuple<string, string, string>> fieldLogDictionary = new Dictionary<int, Tuple<string, string, string>>();

            //Key is a sequence indicator to say in what order the fields should be logged in
            //Value is what field is being changed by what new and old value.
            //Here we are supplying the metadata to the base logging so that it can determine what fields need to be logged or not

            IDictionary<string, PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterMetaData.MetaDataAlias.PJ_SubcontractorHrsWorked);

            // Starts at -1 so the three fields take keys 0, 1 and 2.
            int i = -1;

            // FR_Sub_Class is both a key field and a logged field, so a class change appears in
            // the log and also in the identifying keys.
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["FR_Sub_Class"], entity.FR_Sub_Class));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Head_Count"], entity.Head_Count));
            fieldLogDictionary.Add(++i, GetFieldModificationInfo(metadata["Hours_Worked"], entity.Hours_Worked));

            return fieldLogDictionary;
        }
    }
}
