/*
 * Builds audit-log content for the field report header row, using labels from the Field_Report
 * metadata group. The constructor names the table, and the base title reads the report's own
 * Field_Report_Index. Key fields are the job, type, date, number and index, formatted with the
 * invariant culture. GetModifiedFieldsToLog returns seven entries under keys 0 to 6. The first
 * entry holds the preparer's contact name and is null when no preparer is attached.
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
    public class PJFRFieldReportLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRFieldReportFull>
    {
        /// <summary>
        /// Looked up for the Field_Report group on each GetKeyFields and GetModifiedFieldsToLog
        /// call.
        /// </summary>
        private readonly IMasterSQLMetaDataService _metaDataService;
        /// <summary>
        /// A null dependency throws ArgumentNullException.
        /// </summary>
        public PJFRFieldReportLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));

            // Name of the header table, fixed for the instance.
            PervasiveTableName = "PJF_FIELDREPORTS_FIELD_REPORT";
            PervasiveTableHumanReadableName = "FieldReport";
        }

        protected sealed override IAuditSetupRepository AuditSetupRepository { get; }
        protected sealed override string PervasiveTableName { get; }
        protected sealed override string PervasiveTableHumanReadableName { get; }

        /// <summary>
        /// For the header row, the index reported in the title is the report's own index.
        /// </summary>
        protected sealed override double GetFieldReportIndex(PJFRFieldReportFull entity)
        {
            return entity.FieldReport.Field_Report_Index;
        }
        /// <summary>
        /// Five identifying pairs, formatted with the invariant culture, so dates and numbers do
        /// not vary with the server locale.
        /// </summary>
        protected sealed override IList<Tuple<string, string>> GetKeyFields(PJFRFieldReportFull entity)
        {
            // The metadata group here is Field_Report, not a PJ_ group like the child-row
            // services.
            var metaData = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.Field_Report);
            return new List<Tuple<string, string>> {
                    new Tuple<string, string>(metaData["Job"].FieldLabel,entity.FieldReport.Job.ToString(CultureInfo.InvariantCulture)),
                    new Tuple<string, string>(metaData["FR_Type"].FieldLabel,entity.FieldReport.FR_Type.ToString(CultureInfo.InvariantCulture)),
                    new Tuple<string, string>(metaData["Date"].FieldLabel,entity.FieldReport.Date.ToString(CultureInfo.InvariantCulture)),
                    new Tuple<string, string>(metaData["Number"].FieldLabel,entity.FieldReport.Number.ToString(CultureInfo.InvariantCulture)),
                    new Tuple<string, string>(metaData["Field_Report_Index"].FieldLabel,entity.FieldReport.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                };
        }
        /// <summary>
        /// The positional keys 0 to 6 follow the order of the calls below.
        /// </summary>
        protected sealed override Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRFieldReportFull entity)
        {
            var fields = new Dictionary<int, Tuple<string, string, string>>();
            var metaData = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.Field_Report);
            int i = -1;
            // Key 0 is reserved so the remaining fields keep keys 1 to 6 whether or not a preparer
            // exists.
            fields.Add(++i, null);
            if (entity.PreparedBy != null)
            {
                // Fills the reserved slot; the contact name can be null when ABContact is missing.
                fields[i] = new Tuple<string, string, string>("Prepared By", entity.PreparedBy.ABContact?.Contact_name, null);
            }
            // Keys 1 to 6 all come from metadata, starting with the Finalized flag.
            fields.Add(++i, GetFieldModificationInfo(metaData["Finalized"], entity.FieldReport.Finalized));
            fields.Add(++i, GetFieldModificationInfo(metaData["Job"], entity.FieldReport.Job));
            fields.Add(++i, GetFieldModificationInfo(metaData["Description"], entity.FieldReport.Description));
            fields.Add(++i, GetFieldModificationInfo(metaData["Date"], entity.FieldReport.Date));
            fields.Add(++i, GetFieldModificationInfo(metaData["FR_Type"], entity.FieldReport.FR_Type));
            fields.Add(++i, GetFieldModificationInfo(metaData["Number"], entity.FieldReport.Number));
            return fields;
        }
    }
}
