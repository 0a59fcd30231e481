/*
 * Supplies the visitor-specific parts of field report audit logging by overriding members of
 * PJFieldReportLoggingServiceBaseModel for PJFRVisitorFull. The constructor fixes the audit setup
 * repository and both table names. The other overrides read the wrapped Visitor record and its
 * three related contacts. Key fields and modified fields both take their labels from the
 * PJ_Visitor metadata group, fetched from the injected metadata service on each call.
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
    public class PJFRVisitorLoggingService : PJFieldReportLoggingServiceBaseModel<PJFRVisitorFull>
    {
        #region Services

        /// <summary>
        /// Label source, queried again on every GetKeyFields and GetModifiedFieldsToLog call rather
        /// than cached here.
        /// </summary>
        private readonly IMasterSQLMetaDataService _metaDataService;

        #endregion

        #region Constructor

        public PJFRVisitorLoggingService(IMasterSQLMetaDataService metaDataService, IAuditSetupRepository auditSetupRepository)
        {
            // Both dependencies are required, so a null one fails at construction rather than
            // later during logging.
            _metaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
            AuditSetupRepository = auditSetupRepository ?? throw new ArgumentNullException(nameof(auditSetupRepository));
            // These values are assigned here because the overriding properties are get-only, so
            // they stay fixed for the object's life.
            PervasiveTableName = "PJF_FIELDREPORTS_VISITOR";
            PervasiveTableHumanReadableName = "FieldReportVisitor";
        }

        #endregion

        #region Protected Methods

        protected override sealed IAuditSetupRepository AuditSetupRepository { get; }

        protected override sealed string PervasiveTableHumanReadableName { get; }

        protected override sealed string PervasiveTableName { get; }

        /// <summary>
        /// The field report index comes from the Visitor record, not from any of the contact
        /// wrappers.
        /// </summary>
        protected override sealed double GetFieldReportIndex(PJFRVisitorFull entity)
        {
            return entity.Visitor.Field_Report_Index;
        }

        protected override sealed IList<Tuple<string, string>> GetKeyFields(PJFRVisitorFull entity)
        {
            // Every lookup below uses the indexer, so a key missing from the PJ_Visitor group
            // throws instead of yielding a blank label.
            IDictionary<string, ELNETIA300.AccountingCore.Metadata.PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_Visitor);

            // Visiting Company has a fixed label and null-conditional access, so a missing company
            // or contact gives a null value rather than an exception. The other three values are
            // formatted with the invariant culture, so numbers read the same on any server locale.
            return new List<Tuple<string, string>>
            {
                new Tuple<string, string>("Visiting Company", entity.VisitingCompany?.ABContact?.Contact_name),
                new Tuple<string, string>(metadata["Visitor_Names"].FieldLabel,entity.Visitor.Visitor_Names.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Field_Report_Index"].FieldLabel,entity.Visitor.Field_Report_Index.ToString(CultureInfo.InvariantCulture)),
                new Tuple<string, string>(metadata["Visitor_Index"].FieldLabel,entity.Visitor.Visitor_Index.ToString(CultureInfo.InvariantCulture))
            };
        }

        protected override sealed Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(PJFRVisitorFull entity)
        {
            Dictionary<int, Tuple<string, string, string>> fieldActions = new Dictionary<int, Tuple<string, string, string>>();
            IDictionary<string, ELNETIA300.AccountingCore.Metadata.PropertyMetadata> metadata = _metaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.PJ_Visitor);
            // Starting at -1 makes the first ++index yield 0, so the keys run 0 to 9 in statement
            // order.
            int index = -1;
            // Each contact slot is reserved with null first and filled only when that contact
            // exists. This keeps the seven Visitor fields at keys 3 to 9 whether or not any
            // contacts are present.
            fieldActions.Add(++index, null);
            if (entity.VisitingCompany != null)
            {
                fieldActions[index] = new Tuple<string, string, string>("Visiting Company", entity.VisitingCompany.ABContact.Contact_name, null);
            }
            fieldActions.Add(++index, null);
            if (entity.PersonVisited != null)
            {
                fieldActions[index] = new Tuple<string, string, string>("Person Visited", entity.PersonVisited.ABContact.Contact_name, null);
            }
            fieldActions.Add(++index, null);
            if (entity.InternalFollowUpContact != null)
            {
                fieldActions[index] = new Tuple<string, string, string>("Internal Follow-up Contact", entity.InternalFollowUpContact.ABContact.Contact_name, null);
            }
            // GetFieldModificationInfo pairs each metadata entry with its Visitor value.
            // Reordering these lines changes the key each entry is logged under.
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Arrival_Time"], entity.Visitor.Arrival_Time));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Departure_Time"], entity.Visitor.Departure_Time));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["Visitor_Names"], entity.Visitor.Visitor_Names));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_VST_UD_Chk"], entity.Visitor.FR_VST_UD_Chk));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_VST_UD_Dt"], entity.Visitor.FR_VST_UD_Dt));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_VST_UD_Num"], entity.Visitor.FR_VST_UD_Num));
            fieldActions.Add(++index, GetFieldModificationInfo(metadata["FR_VST_UD_Txt"], entity.Visitor.FR_VST_UD_Txt));
            return fieldActions;
        }

        #endregion
    }
}
