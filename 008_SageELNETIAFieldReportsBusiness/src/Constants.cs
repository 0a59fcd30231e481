/*
 * Holds the fixed names that the field report code uses to reach its data: a data set name, column
 * and table names for each field report table, the job cost master tables and settings, integer
 * custom field and custom list codes, named query parameters and entity query names. Each value
 * sits behind a static read-only property, grouped into nested static classes with one class per
 * table or entity, so callers read paths such as Constants.FieldReportLabor.Employee. Most field
 * report table classes share one shape: TableName, SourceTableName, prefixed column names, four
 * custom field columns with integer codes, and string arrays naming the columns to log. The nested
 * Entities classes repeat the table names next to the query names for each entity. No member holds
 * state, so reads can happen in any order.
 */
using System;

namespace Sage.ELNETIA.FieldReportsBusiness
{
    /// <summary>
    /// Every member is a static property whose getter returns a literal, not a const field. None of
    /// these values can appear where C# needs a compile-time constant, such as a switch case label,
    /// an attribute argument or a default parameter value. The getters only return literals or
    /// build arrays from other getters, so reading them has no side effects.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Returns a string literal, so every call yields the same interned string instance.
        /// </summary>
        public static string DataSetName
        {
            get { return "FieldReportDataSetName"; }
        }

        /// <summary>
        /// A lone name string with no column set of its own; nothing else in this class refers to
        /// it.
        /// </summary>
        public static string ParentRowsContainerName
        {
            get { return "ParentRowsContainer"; }
        }

        /// <summary>
        /// Columns of the table that ties contacts to documents. A row names its document through
        /// DocumentIndex and DocumentType, and carries one field report identifier column plus
        /// eight more, one per field report child kind. Those eight follow the same order as the
        /// DocumentTypeEnum members FieldReportEquipment (15) through FieldReportWorkActivity (22).
        /// Unlike the field report tables, it has no SourceTableName, custom fields or log arrays.
        /// </summary>
        public static class PJDocumentContact
        {
            public static string TableName { get { return "PJDocumentContact"; } }
            public static string DocumentIndex { get { return "DID"; } }
            /// <summary>
            /// Pairs by name with ContactUsageEnum, as DocumentType pairs with DocumentTypeEnum.
            /// Both enums start at 1, so an integer 0 in either matches no named member.
            /// </summary>
            public static string ContactUsage { get { return "DCTYPE"; } }
            public static string DisplaySequence { get { return "DSEQ"; } }
            public static string ContactId { get { return "DCID"; } }
            public static string JobIndex { get { return "DDJOB"; } }
            public static string DocumentType { get { return "DDTYPE"; } }
            public static string FieldReportId { get { return "DDFRID"; } }
            public static string FieldReportEquipmentId { get { return "DDFEQID"; } }
            public static string FieldReportEventId { get { return "DDFEVID"; } }
            public static string FieldReportExtraId { get { return "DDFEXID"; } }
            public static string FieldReportLaborId { get { return "DDFRLID"; } }
            public static string FieldReportMaterialId { get { return "DDFRMID"; } }
            public static string FieldReportSubcontractorId { get { return "DDFSBID"; } }
            public static string FieldReportVisitorId { get { return "DDFRVID"; } }
            public static string FieldReportWorkActivityId { get { return "DDFWAID"; } }
            /// <summary>
            /// Members are numbered from 1 by position: To is 1, Cc is 2, From is 3, and so on to
            /// InternalFollowUp at 26. Inserting or reordering a member shifts every later value,
            /// so any integer already kept or compared against these members would then name a
            /// different usage. default(ContactUsageEnum) is 0, which names no member. Several
            /// members share names with FieldsForJCL columns below, for example RentingParty (17),
            /// Employee (18), PartyInvolved (19) and Subcontractor (20).
            /// </summary>
            public enum ContactUsageEnum
            {
                To = 1,
                Cc,
                From,
                ReceivedFrom,
                Returned,
                Answered,
                Forwarded,
                Held,
                Attendee,
                Responsible,
                PreparedBy,
                Designer,
                InitiatedBy,
                ProceedApprovalBy,
                Misc,
                Vendor,
                RentingParty,
                Employee,
                PartyInvolved,
                Subcontractor,
                ReceivedBy,
                FreightCompany,
                PurchasedFrom,
                VisitingCompany,
                PersonVisited,
                InternalFollowUp
            }
            /// <summary>
            /// Numbered from 1 by position, so RFI is 1, FieldReport is 14 and
            /// FieldReportWorkActivity is 22. The eight members after FieldReport run in the same
            /// order as the child identifier columns above: Equipment, Event, Extra, Labor,
            /// Material, Subcontractor, Visitor, WorkActivity. As with ContactUsageEnum, adding a
            /// member anywhere but the end renumbers every member after it.
            /// </summary>
            public enum DocumentTypeEnum
            {
                RFI = 1,
                Submittals,
                Transmittals,
                MeetingMinutes,
                MeetingMinutesItem,
                MeetingMinutesAttendee,
                DrawingLog,
                Correspondence,
                ChangeEvent,
                ChangeEventDetail,
                ChangeOrder,
                CCO,
                CCODetail,
                FieldReport,
                FieldReportEquipment,
                FieldReportEvent,
                FieldReportExtra,
                FieldReportLabor,
                FieldReportMaterial,
                FieldReportSubcontractor,
                FieldReportVisitor,
                FieldReportWorkActivity
            }
        }

        /// <summary>
        /// Size limits that are shared across tables rather than given per table; nothing in these
        /// classes applies them.
        /// </summary>
        public static class FieldReportCustomFields
        {
            /// <summary>
            /// Caps the first custom field at 100 characters, so a 101-character value is one over.
            /// </summary>
            public static int MaximumCustomField1Length
            {
                get { return 100; }
            }

            /// <summary>
            /// Read together with the fractional limit below, this describes a decimal with at most
            /// 12 digits before the point and 4 after. The largest value allowed is
            /// 999999999999.9999, 16 digits in all. A value such as 1234.56789 has one fractional
            /// digit too many.
            /// </summary>
            public static int MaximumNumberCustomField4WholeDigits
            {
                get { return 12; }
            }

            public static int MaximumNumberCustomField4FractionalDigits
            {
                get { return 4; }
            }
        }

        /// <summary>
        /// Payroll time rows belong to a field report through FieldReportId. The table is named two
        /// ways: TableName is the short name and SourceTableName the PJF_ prefixed one, so code
        /// building a query must pick the one it means. The class follows the shared table shape,
        /// with prefixed columns, four custom fields with codes, both log arrays and the name of a
        /// separate custom field table. Unlike equipment, labor and several other tables, it has no
        /// FieldsForJCL.
        /// </summary>
        public static class FieldReportPayrollTime
        {
            public static string TableName { get { return "FieldReportPayrollTime"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_PAYROLL_TIME"; } }
            public static string EmployeeID { get { return "PREMPID"; } }
            public static string Date { get { return "PRTDATE"; } }
            public static string PayID { get { return "PRTPID"; } }
            public static string Units { get { return "PRUNITS"; } }
            public static string Extra { get { return "PREXTRA"; } }
            public static string CostCode { get { return "PRCC"; } }
            public static string Category { get { return "PRCAT"; } }
            public static string Batch { get { return "PRTOBAT"; } }
            public static string SentToPayroll { get { return "PRSENT"; } }
            /// <summary>
            /// There are three identifier columns. FieldReportPayrollTimeId names this row,
            /// FieldReportId names the owning field report, and RowID is a separate column. None of
            /// the three appears in FieldsToLog.
            /// </summary>
            public static string FieldReportPayrollTimeId { get { return "PRID"; } }
            public static string FieldReportId { get { return "PRFRID"; } }
            public static string RowID { get { return "PRRWID"; } }
            public static string CustomField1 { get { return "PRCUST1"; } }
            public static string CustomField2 { get { return "PRCUST2"; } }
            public static string CustomField3 { get { return "PRCUST3"; } }
            public static string CustomField4 { get { return "PRCUST4"; } }
            /// <summary>
            /// The four custom field codes run 581 through 584 in the same order as CustomField1
            /// through CustomField4, so column N pairs with code N. Keep both lists in step if
            /// either changes.
            /// </summary>
            public static int CustomField1FieldCode { get { return 581; } }
            public static int CustomField2FieldCode { get { return 582; } }
            public static int CustomField3FieldCode { get { return 583; } }
            public static int CustomField4FieldCode { get { return 584; } }
            /// <summary>
            /// Each read builds a new array, so a caller can sort or overwrite its copy without
            /// changing what the next caller gets. The order is the row's identifying column first,
            /// then the parent FieldReportId, then the row's own identifier. Every child table
            /// class here follows that ordering.
            /// </summary>
            public static string[] FieldsForLogHeader { get { return new string[] { EmployeeID, FieldReportId, FieldReportPayrollTimeId }; } }
            /// <summary>
            /// Lists all thirteen data columns in declaration order and leaves out the three
            /// identifier columns.
            /// </summary>
            public static string[] FieldsToLog { get { return new string[] { EmployeeID, Date, PayID, Units, Extra, CostCode, Category, Batch, SentToPayroll, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            public static string CustomFieldTableName { get { return "FieldReportPayrollTimeCustomField"; } }
        }

        /// <summary>
        /// Weather and site condition rows belong to a field report through FieldReportId. Besides
        /// the four custom field codes, five columns each get a custom list code: Weather,
        /// Humidity, Wind, Sky and GroundConditions, numbered 586 through 590 in that order.
        /// </summary>
        public static class FieldReportWeatherSiteCondition
        {
            public static string TableName { get { return "FieldReportWeatherSiteCondition"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS"; } }
            public static string FromTime { get { return "WTFRTIM"; } }
            public static string ToTime { get { return "WTTOTIM"; } }
            public static string Weather { get { return "WTWTHR"; } }
            public static string Precipitation { get { return "WTPRCPT"; } }
            public static string PrecipitationUOM { get { return "WTPRUOM"; } }
            public static string Humidity { get { return "WTHMDTY"; } }
            public static string Wind { get { return "WTWIND"; } }
            public static string Sky { get { return "WTSKY"; } }
            public static string Temperature { get { return "WTTMP"; } }
            public static string TemperatureUOM { get { return "WTTMUOM"; } }
            public static string GroundConditions { get { return "WTGDCDN"; } }
            public static string FieldReportWeatherSiteConditionId { get { return "WTID"; } }
            public static string FieldReportId { get { return "WTFRID"; } }
            public static string RowID { get { return "WTRWID"; } }
            public static string CustomField1 { get { return "WTCUST1"; } }
            public static string CustomField2 { get { return "WTCUST2"; } }
            public static string CustomField3 { get { return "WTCUST3"; } }
            public static string CustomField4 { get { return "WTCUST4"; } }
            public static int WeatherCustomListFieldCode { get { return 586; } }
            public static int HumidityCustomListFieldCode { get { return 587; } }
            public static int WindCustomListFieldCode { get { return 588; } }
            public static int SkyCustomListFieldCode { get { return 589; } }
            public static int GroundConditionsCustomListFieldCode { get { return 590; } }
            /// <summary>
            /// Custom field codes here are 460 to 463. Across the table classes, each block of four
            /// is consecutive and no two blocks overlap: labor takes 464 to 467, subcontractors 468
            /// to 471, and so on up to journal entries at 496 to 499, with payroll time at 581 to
            /// 584.
            /// </summary>
            public static int CustomField1FieldCode { get { return 460; } }
            public static int CustomField2FieldCode { get { return 461; } }
            public static int CustomField3FieldCode { get { return 462; } }
            public static int CustomField4FieldCode { get { return 463; } }
            /// <summary>
            /// The header names a weather row by its time span, FromTime then ToTime, followed by
            /// FieldReportId and the row identifier.
            /// </summary>
            public static string[] FieldsForLogHeader { get { return new string[] { FromTime, ToTime, FieldReportId, FieldReportWeatherSiteConditionId}; } }
            /// <summary>
            /// Covers all eleven condition columns and the four custom fields, fifteen names in
            /// all, with no identifier columns.
            /// </summary>
            public static string[] FieldsToLog { get { return new string[] { FromTime, ToTime, Weather, Precipitation, PrecipitationUOM, Humidity, Wind, Sky, Temperature, TemperatureUOM, GroundConditions, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            public static string CustomFieldTableName { get { return "FieldReportWeatherSiteConditionCustomField"; } }
        }

        /// <summary>
        /// The JC classes name master tables directly through TableName, with no SourceTableName,
        /// custom fields or log arrays. Each level repeats the columns of the levels above it under
        /// its own prefix: an extra lists Job and Extra, a cost code adds CostCode, and a category
        /// lists all four of Job, Extra, CostCode and Category.
        /// </summary>
        public static class JCJob
        {
            public static string TableName { get { return "JCM_MASTER_JOB"; } }
            public static string Job { get { return "JOB"; } }
            public static string Description { get { return "JDESC"; } }
            public static string Status { get { return "JSTATUS"; } }
            public static string DailyEntry { get { return "JCERT"; } }
            /// <summary>
            /// Every JC level declares a percent complete column (JPCTCP, XPCTCP, PPCTCP and
            /// CPCTCP), and Entities has a matching PercentComplete query for each of the four.
            /// </summary>
            public static string PercentComplete { get { return "JPCTCP"; } }
        }

        public static class JCExtra
        {
            public static string TableName { get { return "JCM_MASTER_EXTRA"; } }
            public static string Job { get { return "XJOB"; } }
            public static string Extra { get { return "EXTRA"; } }
            public static string PercentComplete { get { return "XPCTCP"; } }
        }

        public static class JCCostCode
        {
            public static string TableName { get { return "JCM_MASTER_COST_CODE"; } }
            public static string Job { get { return "PJOB"; } }
            public static string Extra { get { return "PEXTRA"; } }
            public static string CostCode { get { return "PHASE"; } }
            public static string Description { get { return "PDESC"; } }
            public static string PercentComplete { get { return "PPCTCP"; } }
            /// <summary>
            /// Among the JC levels, only cost codes declare production units in place and a unit
            /// description. Entities.JCCostCode has a matching ProductionUnitsInPlace query.
            /// </summary>
            public static string ProductionUnitsInPlace { get { return "PPUIPLC"; } }
            public static string ProductionUnitsUOM { get { return "PPUDESC"; } }
        }

        public static class JCCategory
        {
            public static string TableName { get { return "JCM_MASTER_CATEGORY"; } }
            public static string Job { get { return "CJOB"; } }
            public static string Extra { get { return "CEXTRA"; } }
            public static string CostCode { get { return "CPHASE"; } }
            public static string Category { get { return "CAT"; } }
            public static string PercentComplete { get { return "CPCTCP"; } }
        }

        /// <summary>
        /// The field report header itself. It has no parent identifier, no custom field columns and
        /// no CustomFieldTableName. Every child class declares its parent column under the same
        /// property name, FieldReportId, with its own prefix, such as LFRID for labor or EVFRID for
        /// events.
        /// </summary>
        public static class FieldReport
        {
            public static string TableName { get { return "FieldReport"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_FIELD_REPORT"; } }
            public static string Finalized { get { return "FRFIN"; } }
            public static string Job { get { return "FRJOB"; } }
            public static string Description { get { return "FRDESC"; } }
            public static string ReportDate { get { return "FRDATE"; } }
            public static string ReportType { get { return "FRTYPE"; } }
            /// <summary>
            /// TypeName returns its own property name instead of an FR-prefixed column name. It
            /// appears in neither log array, while ReportType appears in both.
            /// </summary>
            public static string TypeName { get { return "TypeName"; } }
            public static string ReportNumber { get { return "FRNUM"; } }
            public static string PreparedBy { get { return "FRPREP"; } }
            /// <summary>
            /// StartLogging and every column from here through DateStamp are left out of
            /// FieldsToLog, as are RowID and FieldReportId.
            /// </summary>
            public static string StartLogging { get { return "FRLOG"; } }
            public static string CreatedBy { get { return "FRCRBY"; } }
            public static string CreatedDate { get { return "FRCRDTE"; } }
            public static string CreatedTime { get { return "FRCRTME"; } }
            public static string TimeStamp { get { return "FRTSTMP"; } }
            public static string DateStamp { get { return "FRDSTMP"; } }
            public static string RowID { get { return "FRRWID"; } }
            public static string FieldReportId { get { return "FRID"; } }
            /// <summary>
            /// The unit of measure list code 658 is the same number that FieldReportEquipment
            /// returns for ReadingUOMCustomListFieldCode. No other custom field or custom list code
            /// in this class is repeated.
            /// </summary>
            public static int UOMCustomListFieldCode { get { return 658; } }
            public static int ReportTypeCustomListFieldCode { get { return 585; } }
            /// <summary>
            /// A header is named in logs by Job, ReportType, ReportDate and ReportNumber, then
            /// FieldReportId. The first four match, name for name, the EntityParameters entries and
            /// the columns spelled out in the header query names.
            /// </summary>
            public static string[] FieldsForLogHeader { get { return new string[] { Job, ReportType, ReportDate, ReportNumber, FieldReportId }; } }
            public static string[] FieldsToLog { get { return new string[] { Finalized, Job, Description, ReportDate, ReportType, ReportNumber, PreparedBy }; } }
            /// <summary>
            /// Holds only PreparedBy, which shares its name with ContactUsageEnum.PreparedBy (11).
            /// In the other tables, the columns in FieldsForJCL likewise match contact usages by
            /// name or nearly so.
            /// </summary>
            public static string[] FieldsForJCL { get { return new string[] { PreparedBy }; } }
        }

        /// <summary>
        /// Equipment rows belong to a field report through FieldReportId. Unlike most tables, its
        /// row column property is named FieldReportEquipmentRowID, not RowID, so code that looks up
        /// a RowID property by name across tables would need a separate case here.
        /// </summary>
        public static class FieldReportEquipment
        {
            public static string TableName { get { return "FieldReportEquipment"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_EQUIPMENT"; } }
            public static string Description { get { return "EQDESC"; } }
            public static string Equipment { get { return "EQUIP"; } }
            public static string ActiveHours { get { return "EQAHRS"; } }
            public static string IdleHours { get { return "EQIHRS"; } }
            public static string Reading { get { return "EQREAD"; } }
            public static string ReadingUOM { get { return "EQRDUOM"; } }
            /// <summary>
            /// OwnershipOrRental shares its wording with the OwnershipType enum below. RentingParty
            /// is the only FieldsForJCL entry here and matches ContactUsageEnum.RentingParty (17).
            /// </summary>
            public static string OwnershipOrRental { get { return "EQOR"; } }
            public static string RentingParty { get { return "EQRENT"; } }
            public static string FieldReportEquipmentId { get { return "EQID"; } }
            public static string FieldReportId { get { return "EQFRID"; } }
            public static string CustomField1 { get { return "EQCUST1"; } }
            public static string FieldReportEquipmentRowID { get { return "EQRWID"; } }
            public static string CustomField2 { get { return "EQCUST2"; } }
            public static string CustomField3 { get { return "EQCUST3"; } }
            public static string CustomField4 { get { return "EQCUST4"; } }
            public static int CustomField1FieldCode { get { return 472; } }
            public static int CustomField2FieldCode { get { return 473; } }
            public static int CustomField3FieldCode { get { return 474; } }
            public static int CustomField4FieldCode { get { return 475; } }
            public static int ReadingUOMCustomListFieldCode { get { return 658; } }
            public static string[] FieldsForLogHeader { get { return new string[] { Description, Equipment, FieldReportId, FieldReportEquipmentId }; } }
            public static string[] FieldsToLog { get { return new string[] { Description, Equipment, ActiveHours, IdleHours, Reading, ReadingUOM, OwnershipOrRental, RentingParty, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            public static string[] FieldsForJCL { get { return new string[] { RentingParty }; } }
            public static string CustomFieldTableName { get { return "FieldReportEquipmentCustomField"; } }
            /// <summary>
            /// Owned is 1 and Rented is 2. Zero, the enum's default, names neither.
            /// </summary>
            public enum OwnershipType
            {
                Owned = 1,
                Rented
            }
        }

        /// <summary>
        /// Events belong to a field report through FieldReportId. Type has its own custom list
        /// code, 592, alongside the custom field codes 488 to 491.
        /// </summary>
        public static class FieldReportEvent
        {
            public static string TableName { get { return "FieldReportEvent"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_EVENT"; } }
            public static string Type { get { return "EVTYPE"; } }
            public static string FromTime { get { return "EVFRTME"; } }
            public static string ToTime { get { return "EVTOTME"; } }
            public static string Employee { get { return "EVEMP"; } }
            public static string Equipment { get { return "EVEQUIP"; } }
            public static string EquipmentDescription { get { return "EVEQDES"; } }
            public static string PartyInvolved { get { return "EVPINV"; } }
            public static string FieldReportEventId { get { return "EVID"; } }
            public static string FieldReportId { get { return "EVFRID"; } }
            public static string RowID { get { return "EVRWID"; } }
            public static string CustomField1 { get { return "EVCUST1"; } }
            public static string CustomField2 { get { return "EVCUST2"; } }
            public static string CustomField3 { get { return "EVCUST3"; } }
            public static string CustomField4 { get { return "EVCUST4"; } }
            public static int CustomField1FieldCode { get { return 488; } }
            public static int CustomField2FieldCode { get { return 489; } }
            public static int CustomField3FieldCode { get { return 490; } }
            public static int CustomField4FieldCode { get { return 491; } }
            public static int TypeCustomListFieldCode { get { return 592; } }
            public static string[] FieldsForLogHeader { get { return new string[] { Type, FieldReportId, FieldReportEventId }; } }
            public static string[] FieldsToLog { get { return new string[] { Type, FromTime, ToTime, Employee, Equipment, EquipmentDescription, PartyInvolved, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            /// <summary>
            /// Two entries, Employee and PartyInvolved, which match ContactUsageEnum members 18 and
            /// 19. The equipment columns of an event are not included.
            /// </summary>
            public static string[] FieldsForJCL { get { return new string[] { Employee, PartyInvolved }; } }
            public static string CustomFieldTableName { get { return "FieldReportEventCustomField"; } }
        }

        /// <summary>
        /// The table and entity names spell out ExtraWorkOrderChangeOrder. SourceTableName ends in
        /// EXTRA, and PJDocumentContact and DocumentTypeEnum use the shorter FieldReportExtra, so a
        /// search by one spelling misses the others.
        /// </summary>
        public static class FieldReportExtraWorkOrderChangeOrder
        {
            public static string TableName { get { return "FieldReportExtraWorkOrderChangeOrder"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_EXTRA"; } }
            public static string Type { get { return "EXTYPE"; } }
            public static string IdentificationNumber { get { return "EXIDNUM"; } }
            public static string Description { get { return "EXDESC"; } }
            public static string Subcontractor { get { return "EXSUB"; } }
            public static string FieldReportExtraWorkOrderChangeOrderId { get { return "EXID"; } }
            public static string FieldReportId { get { return "EXFRID";} }
            public static string RowID { get { return "EXRWID"; } }
            public static string CustomField1 { get { return "EXCUST1"; } }
            public static string CustomField2 { get { return "EXCUST2"; } }
            public static string CustomField3 { get { return "EXCUST3"; } }
            public static string CustomField4 { get { return "EXCUST4";} }
            public static int CustomField1FieldCode { get { return 484; } }
            public static int CustomField2FieldCode { get { return 485; } }
            public static int CustomField3FieldCode { get { return 486; } }
            public static int CustomField4FieldCode { get { return 487; } }
            public static string[] FieldsForLogHeader { get { return new string[] { Type, Description, FieldReportId, FieldReportExtraWorkOrderChangeOrderId }; } }
            public static string[] FieldsToLog { get { return new string[] { Type, IdentificationNumber, Description, Subcontractor, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            public static string[] FieldsForJCL { get { return new string[] { Subcontractor }; } }
            public static string CustomFieldTableName { get { return "FieldReportExtraWorkOrderChangeOrderCustomField"; } }
            /// <summary>
            /// Extra is 1, WorkOrder 2, ChangeRequest 3 and ChangeOrder 4. Zero names no member.
            /// </summary>
            public enum ItemType
            {
                Extra = 1,
                WorkOrder,
                ChangeRequest,
                ChangeOrder
            }
        }

        /// <summary>
        /// Journal entries belong to a field report through FieldReportId. Their Description value,
        /// JDESC, is the same string as JCJob.Description, so a column name alone does not tell the
        /// two tables apart; pair it with the table name. Category uses custom list code 459, and
        /// there is no FieldsForJCL.
        /// </summary>
        public static class FieldReportJournalEntry
        {
            public static string TableName { get { return "FieldReportJournalEntry"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_JOURNAL_ENTRY"; } }
            public static string Description { get { return "JDESC"; } }
            public static string Category { get { return "JCAT"; } }
            public static string Time { get { return "JTIME"; } }
            public static string FieldReportJournalEntryId { get { return "JID"; } }
            public static string FieldReportId { get { return "JFRID"; } }
            public static string RowID { get { return "JRWID"; } }
            public static string CustomField1 { get { return "JCUST1"; } }
            public static string CustomField2 { get { return "JCUST2"; } }
            public static string CustomField3 { get { return "JCUST3"; } }
            public static string CustomField4 { get { return "JCUST4"; } }
            public static int CustomField1FieldCode { get { return 496; } }
            public static int CustomField2FieldCode { get { return 497; } }
            public static int CustomField3FieldCode { get { return 498; } }
            public static int CustomField4FieldCode { get { return 499; } }
            public static int CategoryCustomListFieldCode { get { return 459; } }
            public static string[] FieldsForLogHeader { get { return new string[] { Description, FieldReportId, FieldReportJournalEntryId }; } }
            public static string[] FieldsToLog { get { return new string[] { Description, Category, Time, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            public static string CustomFieldTableName { get { return "FieldReportJournalEntryCustomField"; } }
        }

        /// <summary>
        /// Labor rows hold regular and overtime hours per employee against a field report. Employee
        /// is both the first header field and the only FieldsForJCL entry, matching
        /// ContactUsageEnum.Employee (18).
        /// </summary>
        public static class FieldReportLabor
        {
            public static string TableName { get { return "FieldReportLabor"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_LABOR"; } }
            public static string Employee { get { return "LEMPL"; } }
            public static string RegularHoursWorked { get { return "LREGHRS"; } }
            public static string OvertimeHoursWorked { get { return "LOVTHRS"; } }
            public static string FieldReportLaborId { get { return "LID"; } }
            public static string FieldReportId { get { return "LFRID"; } }
            public static string RowID { get { return "LRWID"; } }
            public static string CustomField1 { get { return "LCUST1"; } }
            public static string CustomField2 { get { return "LCUST2"; } }
            public static string CustomField3 { get { return "LCUST3"; } }
            public static string CustomField4 { get { return "LCUST4"; } }
            public static int CustomField1FieldCode { get { return 464; } }
            public static int CustomField2FieldCode { get { return 465; } }
            public static int CustomField3FieldCode { get { return 466; } }
            public static int CustomField4FieldCode { get { return 467; } }
            public static string[] FieldsForLogHeader { get { return new string[] { Employee, FieldReportId, FieldReportLaborId }; } }
            public static string[] FieldsToLog { get { return new string[] { Employee, RegularHoursWorked, OvertimeHoursWorked, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            public static string[] FieldsForJCL { get { return new string[] { Employee }; } }
            public static string CustomFieldTableName { get { return "FieldReportLaborCustomField"; } }
        }

        /// <summary>
        /// Material rows belong to a field report through FieldReportId and name three parties:
        /// ReceivedBy, FreightCompany and PurchasedFrom. All three are in FieldsForJCL and match
        /// ContactUsageEnum members 21, 22 and 23 by name.
        /// </summary>
        public static class FieldReportMaterial
        {
            public static string TableName { get { return "FieldReportMaterial"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_MATERIAL"; } }
            public static string TicketNumber { get { return "MTTNUM"; } }
            public static string ReceivedTime { get { return "MTRDDTM"; } }
            public static string Quantity { get { return "MTQTY"; } }
            public static string QuantityUOM { get { return "MTQTUOM"; } }
            public static string Description { get { return "MTDESC"; } }
            public static string ReceivedBy { get { return "MTRCDBY"; } }
            public static string PurchaseOrder { get { return "MTPO"; } }
            public static string FreightCompany { get { return "MTFRTCO"; } }
            public static string PurchasedFrom { get { return "MTPFROM"; } }
            public static string FieldReportMaterialId { get { return "MTID"; } }
            public static string FieldReportId { get { return "MTFRID"; } }
            public static string RowID { get { return "MTRWID"; } }
            public static string CustomField1 { get { return "MTCUST1"; } }
            public static string CustomField2 { get { return "MTCUST2"; } }
            public static string CustomField3 { get { return "MTCUST3";} }
            public static string CustomField4 { get { return "MTCUST4"; } }
            public static int CustomField1FieldCode { get { return 476; } }
            public static int CustomField2FieldCode { get { return 477; } }
            public static int CustomField3FieldCode { get { return 478; } }
            public static int CustomField4FieldCode { get { return 479; } }
            public static string[] FieldsForLogHeader { get { return new string[] { TicketNumber, Description, FieldReportId, FieldReportMaterialId }; } }
            /// <summary>
            /// Thirteen logged columns, from TicketNumber through the four custom fields; the three
            /// identifier columns are left out.
            /// </summary>
            public static string[] FieldsToLog { get { return new string[] { TicketNumber, ReceivedTime, Quantity, QuantityUOM, Description, ReceivedBy, PurchaseOrder, FreightCompany, PurchasedFrom, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            public static string[] FieldsForJCL { get { return new string[] { ReceivedBy, FreightCompany, PurchasedFrom }; } }
            public static string CustomFieldTableName { get { return "FieldReportMaterialCustomField"; } }
        }

        /// <summary>
        /// Named parameter strings carry the leading @ that SQL Server uses for named parameters.
        /// Apart from WhereClause, each matches a FieldReport column property of the same name:
        /// FieldReportId, Job, ReportType, ReportDate and ReportNumber.
        /// </summary>
        public static class EntityParameters
        {
            public static string WhereClause { get { return "@WhereClause"; } }
            public static string FieldReportId { get { return "@FieldReportId"; } }
            public static string Job { get { return "@Job"; } }
            public static string ReportType { get { return "@ReportType"; } }
            public static string ReportDate { get { return "@ReportDate"; } }
            public static string ReportNumber { get { return "@ReportNumber"; } }
        }

        /// <summary>
        /// Subcontractor rows belong to a field report through FieldReportId. Their hours worked
        /// sit in FieldReportSubcontractorHoursWorked, whose parent column is named
        /// FieldReportSubcontractorId. Trade has list code 694. ClassificationCustomListFieldCode,
        /// 591, is declared here, although the Classification column is declared in the hours
        /// worked class.
        /// </summary>
        public static class FieldReportSubcontractor
        {
            public static string TableName { get { return "FieldReportSubcontractor"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_SUBCONTRACTOR"; } }
            public static string Subcontractor { get { return "SUB"; } }
            public static string Trade { get { return "STRADE"; } }
            public static string FieldReportSubcontractorId { get { return "SUBID"; } }
            public static string FieldReportId { get { return "SFRID"; } }
            public static string RowID { get { return "SRWID"; } }
            public static string CustomField1 { get { return "SCUST1"; } }
            public static string CustomField2 { get { return "SCUST2"; } }
            public static string CustomField3 { get { return "SCUST3"; } }
            public static string CustomField4 { get { return "SCUST4"; } }
            public static int CustomField1FieldCode { get { return 468; } }
            public static int CustomField2FieldCode { get { return 469; } }
            public static int CustomField3FieldCode { get { return 470; } }
            public static int CustomField4FieldCode { get { return 471; } }
            public static int TradeCustomListFieldCode { get { return 694; } }
            public static int ClassificationCustomListFieldCode { get { return 591; } }
            public static string[] FieldsForLogHeader { get { return new string[] { Subcontractor, FieldReportId, FieldReportSubcontractorId }; } }
            public static string[] FieldsToLog { get { return new string[] { Subcontractor, Trade, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            public static string[] FieldsForJCL { get { return new string[] { Subcontractor }; } }
            public static string CustomFieldTableName { get { return "FieldReportSubcontractorCustomField"; } }
        }

        /// <summary>
        /// The only table here whose parent is a subcontractor row and not a field report: it
        /// declares FieldReportSubcontractorId and no FieldReportId. It also has no custom fields,
        /// no CustomFieldTableName, no FieldsForJCL and no Include flag in Settings. Its row column
        /// property is named FieldReportSubcontractorHoursWorkedRowID.
        /// </summary>
        public static class FieldReportSubcontractorHoursWorked
        {
            public static string TableName { get { return "FieldReportSubcontractorHoursWorked"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED"; } }
            public static string Classification { get { return "SHWCLS"; } }
            public static string HeadCount { get { return "SHHDCNT"; } }
            public static string HoursWorked { get { return "SHHRSWD"; } }
            public static string FieldReportSubcontractorHoursWorkedId { get { return "SHWID"; } }
            public static string FieldReportSubcontractorId { get { return "SHSUBID"; } }
            public static string FieldReportSubcontractorHoursWorkedRowID { get { return "SHRWID"; } }
            /// <summary>
            /// The header ends with the parent subcontractor identifier and then the row's own
            /// identifier, the same ordering the other tables use with FieldReportId.
            /// </summary>
            public static string[] FieldsForLogHeader { get { return new string[] { Classification, FieldReportSubcontractorId, FieldReportSubcontractorHoursWorkedId }; } }
            public static string[] FieldsToLog { get { return new string[] { Classification, HeadCount, HoursWorked }; } }
        }

        /// <summary>
        /// Visitors belong to a field report through FieldReportId. ArrivalTime and DepartureTime
        /// lead FieldsToLog, but the header names a visit by VisitorNames and VisitingCompany.
        /// </summary>
        public static class FieldReportVisitor
        {
            public static string TableName { get { return "FieldReportVisitor"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_VISITOR"; } }
            public static string ArrivalTime { get { return "VSARTIM"; } }
            public static string DepartureTime { get { return "VSDTTIM"; } }
            public static string VisitingCompany { get { return "VSCMPNY"; } }
            public static string VisitorNames { get { return "VSNAMES"; } }
            public static string PersonVisited { get { return "VSPERSN"; } }
            public static string InternalFollowUpContact { get { return "VSINTRN"; } }
            public static string FieldReportVisitorId { get { return "VSID"; } }
            public static string FieldReportId { get { return "VSFRID"; } }
            public static string RowID { get { return "VSRWID"; } }
            public static string CustomField1 { get { return "VSCUST1"; } }
            public static string CustomField2 { get { return "VSCUST2"; } }
            public static string CustomField3 { get { return "VSCUST3"; } }
            public static string CustomField4 { get { return "VSCUST4"; } }
            public static int CustomField1FieldCode { get { return 492; } }
            public static int CustomField2FieldCode { get { return 493; } }
            public static int CustomField3FieldCode { get { return 494; } }
            public static int CustomField4FieldCode { get { return 495; } }
            public static string[] FieldsForLogHeader { get { return new string[] { VisitorNames, VisitingCompany, FieldReportId, FieldReportVisitorId }; } }
            public static string[] FieldsToLog { get { return new string[] { ArrivalTime, DepartureTime, VisitingCompany, VisitorNames, PersonVisited, InternalFollowUpContact, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            /// <summary>
            /// These three columns match ContactUsageEnum VisitingCompany (24), PersonVisited (25)
            /// and InternalFollowUp (26). The last differs from its property,
            /// InternalFollowUpContact, by the Contact suffix.
            /// </summary>
            public static string[] FieldsForJCL { get { return new string[] { VisitingCompany, PersonVisited, InternalFollowUpContact }; } }
            public static string CustomFieldTableName { get { return "FieldReportVisitorCustomField"; } }
        }

        /// <summary>
        /// Work activity rows belong to a field report through FieldReportId. They carry Extra,
        /// CostCode and Category columns named like the JCExtra, JCCostCode and JCCategory levels,
        /// but this class declares no Job column.
        /// </summary>
        public static class FieldReportWorkActivitiesAndProgress
        {
            public static string TableName { get { return "FieldReportWorkActivitiesAndProgress"; } }
            public static string SourceTableName { get { return "PJF_FIELDREPORTS_WORK_ACTIVITIES"; } }
            public static string StartDate { get { return "WRSTDT"; } }
            public static string EndDate { get { return "WRENDDT"; } }
            public static string Description { get { return "WRDESC"; } }
            public static string ResponsibleCompany { get { return "WRRESCO"; } }
            public static string Extra { get { return "WREXTRA"; } }
            public static string CostCode { get { return "WRCC"; } }
            public static string Category { get { return "WRCAT"; } }
            public static string PercentComplete { get { return "WRPCTCP"; } }
            /// <summary>
            /// CurrentPercentComplete, CurrentProductionUnitsInPlace and ProductionUnitsUOM return
            /// their own property names instead of WR-prefixed column names, and none of them is
            /// logged. Only the WR columns PercentComplete and ProductionUnitsInPlace appear in
            /// FieldsToLog.
            /// </summary>
            public static string CurrentPercentComplete { get { return "CurrentPercentComplete"; } }
            public static string ProductionUnitsInPlace { get { return "WRPRUNT"; } }
            public static string CurrentProductionUnitsInPlace { get { return "CurrentProductionUnitsInPlace"; } }
            public static string ProductionUnitsUOM { get { return "ProductionUnitsUOM"; } }
            public static string FieldReportWorkActivitiesAndProgressId { get { return "WRID"; } }
            public static string FieldReportId { get { return "WRFRID"; } }
            public static string RowID { get { return "WRRWID"; } }
            /// <summary>
            /// Both of these follow the same unprefixed pattern and are left out of both log
            /// arrays.
            /// </summary>
            public static string ProcessPCTransactions { get { return "ProcessPCTransactions"; } }
            public static string ProcessPUIPTransactions { get { return "ProcessPUIPTransactions"; } }
            public static string CustomField1 { get { return "WRCUST1"; } }
            public static string CustomField2 { get { return "WRCUST2"; } }
            public static string CustomField3 { get { return "WRCUST3"; } }
            public static string CustomField4 { get { return "WRCUST4"; } }
            public static int CustomField1FieldCode { get { return 480; } }
            public static int CustomField2FieldCode { get { return 481; } }
            public static int CustomField3FieldCode { get { return 482; } }
            public static int CustomField4FieldCode { get { return 483; } }
            /// <summary>
            /// The header names an activity by StartDate, EndDate and Description, then the two
            /// identifiers, five names in all.
            /// </summary>
            public static string[] FieldsForLogHeader { get { return new string[] { StartDate, EndDate, Description, FieldReportId, FieldReportWorkActivitiesAndProgressId }; } }
            public static string[] FieldsToLog { get { return new string[] { StartDate, EndDate, Description, ResponsibleCompany, Extra, CostCode, Category, PercentComplete, ProductionUnitsInPlace, CustomField1, CustomField2, CustomField3, CustomField4 }; } }
            /// <summary>
            /// ResponsibleCompany is the only entry. The nearest ContactUsageEnum member by name is
            /// Responsible (10).
            /// </summary>
            public static string[] FieldsForJCL { get { return new string[] { ResponsibleCompany }; } }
            public static string CustomFieldTableName { get { return "FieldReportWorkActivitiesAndProgressCustomField"; } }
        }

        /// <summary>
        /// Columns of the settings table, named only by TableName with no separate source name.
        /// Form columns come first, then general switches, six category columns, the Include flags
        /// for field report sections, and finally the archive and stamp columns.
        /// </summary>
        public static class Settings
        {
            public static string TableName { get { return "PJM_MASTER_SETTINGS"; } }
            public static string TransmittalForm { get { return "STFORM"; } }
            public static string RFIForm { get { return "SRFORM"; } }
            public static string SubmittalForm { get { return "SSFORM"; } }
            public static string MeetingMinutesForm { get { return "SMFORM"; } }
            public static string DrawingForm { get { return "SDFORM"; } }
            public static string FieldReportForm { get { return "SFRFORM"; } }
            public static string ChangeRequestForm { get { return "SCEFORM"; } }
            public static string ChangeOrderForm { get { return "SCOFORM"; } }
            public static string SubcontractChangeOrderForm { get { return "SSCFORM"; } }
            public static string PurchaseOrderChangeOrderForm { get { return "SPCFORM"; } }
            public static string ShowContractAmount { get { return "SSHOWCN"; } }
            public static string UseLastJob { get { return "SPREJOB"; } }
            public static string IncludeAttachmentsWhenSending { get { return "SINCASD"; } }
            public static string IncludeAttachmentsOnTransmittals { get { return "SINCATR"; } }
            public static string JobRSEnabled { get { return "SRLSON"; } }
            /// <summary>
            /// Six category columns, one for each of labor, material, subcontract, equipment,
            /// overhead and other.
            /// </summary>
            public static string LaborCategory { get { return "SLCAT"; } }
            public static string MaterialCategory { get { return "SMCAT"; } }
            public static string SubcontractCategory { get { return "SSCAT"; } }
            public static string EquipmentCategory { get { return "SECAT"; } }
            public static string OverheadCategory { get { return "SOVCAT"; } }
            public static string OtherCategory { get { return "SOTCAT"; } }
            public static string AutoAssignCommitmentItem { get { return "SACITEM"; } }
            /// <summary>
            /// Eleven Include flags, one for each field report child table class except
            /// FieldReportSubcontractorHoursWorked, which has no flag.
            /// </summary>
            public static string IncludeWeatherSiteConditions { get { return "SFRIWSC"; } }
            public static string IncludeLabor { get { return "SFRILBR"; } }
            public static string IncludeSubcontractors { get { return "SFRISUB"; } }
            public static string IncludeEquipment { get { return "SFRIEQP"; } }
            public static string IncludeMaterials { get { return "SFRIMAT"; } }
            public static string IncludePayrollTime { get { return "SFRIPR"; } }
            public static string IncludeWorkActivitiesAndProgress { get { return "SFRIWAP"; } }
            public static string IncludeExtrasWorkOrdersChangeOrders { get { return "SFRIXWC"; } }
            public static string IncludeEvents { get { return "SFRIEVT"; } }
            public static string IncludeVisitors { get { return "SFRIVST"; } }
            public static string IncludeJournalEntries { get { return "SFRIJRN"; } }
            /// <summary>
            /// The stamp names DateStamp and TimeStamp also appear in FieldReport, with different
            /// values there, so qualify them by class when reading.
            /// </summary>
            public static string ArchivedFile { get { return "SARCHIV"; } }
            public static string OperatorStamp { get { return "SOPSTMP"; } }
            public static string DateStamp { get { return "SDTSTMP"; } }
            public static string TimeStamp { get { return "STMSTMP"; } }
        }        

        /// <summary>
        /// Entity and query names, one nested class per entity. For the field report tables and
        /// PJDocumentContact, EntityName equals the TableName of the matching class above, and the
        /// header entity's name equals FieldReport.TableName. PJSettings and the four JC entities
        /// use names unlike their table names.
        /// </summary>
        public static class Entities
        {
            public static class PJSettings
            {
                public static string EntityName { get { return "PJSettings"; } }
                /// <summary>
                /// GetSettings is the only query named for settings.
                /// </summary>
                public static string GetSettings { get { return "GetSettings"; } }
            }

            /// <summary>
            /// Header query names spell out the columns they combine, drawn from Job, ReportType,
            /// ReportDate and ReportNumber. These are the same four header columns that
            /// EntityParameters carries as @ parameters.
            /// </summary>
            public static class Header
            {
                public static string EntityName { get { return "FieldReport"; } }
                public static string AllHeaders { get { return "AllHeaders"; } }
                public static string HeaderForID { get { return "HeaderForID"; } }
                public static string HeadersForJob { get { return "HeadersForJob"; } }
                public static string HeadersForJobReportTypeReportDate { get { return "HeadersForJobReportTypeReportDate"; } }
                public static string HeadersForJobReportTypeReportDateReportNumber { get { return "HeadersForJobReportTypeReportDateReportNumber"; } }
                public static string HeadersForReportDate { get { return "HeadersForReportDate"; } }
                public static string HeadersForReportNumber { get { return "HeadersForReportNumber"; } }
                public static string HeadersForReportType { get { return "HeadersForReportType"; } }
                public static string MostRecentHeader { get { return "MostRecentHeader"; } }
                /// <summary>
                /// Returns a query name ending in SortedByFieldReportIndex, not
                /// SortedByCreatedDateTime. Callers receive the string shown here, not one built
                /// from the property's wording.
                /// </summary>
                public static string HeadersForJobReportTypeSortedByCreatedDateTime { get { return "HeadersForJobReportTypeSortedByFieldReportIndex"; } }
            }

            /// <summary>
            /// Each child table entity offers All, ForFieldReport and GetNotes query names, except
            /// SubcontractorHoursWorked, which offers only All, and PJDocumentContact, which offers
            /// only ForFieldReport.
            /// </summary>
            public static class WeatherSiteCondition
            {
                public static string EntityName { get { return "FieldReportWeatherSiteCondition"; } }
                public static string All { get { return "AllWeatherSiteConditions"; } }
                public static string ForFieldReport { get { return "WeatherSiteConditionsForFieldReport"; } }
                /// <summary>
                /// The GetNotes strings do not all follow the entity name: this one uses the plural
                /// Conditions, work activities end in WorkActivities, and extras end in Extra. Copy
                /// the exact string rather than deriving it from EntityName.
                /// </summary>
                public static string GetNotes { get { return "GetNotesForFieldReportWeatherSiteConditions"; } }
            }

            public static class Labor
            {
                public static string EntityName { get { return "FieldReportLabor"; } }
                public static string All { get { return "AllLabors"; } }
                public static string ForFieldReport { get { return "LaborsForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportLabor"; } }
            }

            public static class Subcontractor
            {
                public static string EntityName { get { return "FieldReportSubcontractor"; } }
                public static string All { get { return "AllSubcontractors"; } }
                public static string ForFieldReport { get { return "SubcontractorsForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportSubcontractor"; } }
            }

            public static class SubcontractorHoursWorked
            {
                public static string EntityName { get { return "FieldReportSubcontractorHoursWorked"; } }
                /// <summary>
                /// No per-field-report query is named for hours worked; only All is listed.
                /// </summary>
                public static string All { get { return "AllSubcontractorHoursWorked"; } }
            }

            public static class Equipment
            {
                public static string EntityName { get { return "FieldReportEquipment";} }
                public static string All { get { return "AllEquipments"; } }
                public static string ForFieldReport { get { return "EquipmentsForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportEquipment"; } }
            }

            public static class Material
            {
                public static string EntityName { get { return "FieldReportMaterial"; } }
                public static string All { get { return "AllMaterials"; } }
                public static string ForFieldReport { get { return "MaterialsForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportMaterial"; } }
            }

            public static class WorkActivitiesAndProgress
            {
                public static string EntityName { get { return "FieldReportWorkActivitiesAndProgress"; } }
                public static string All { get { return "AllWorkActivitiesAndProgress"; } }
                public static string ForFieldReport { get { return "WorkActivitiesAndProgressForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportWorkActivities"; } }
            }

            public static class ExtraWorkOrderChangeOrder
            {
                public static string EntityName { get { return "FieldReportExtraWorkOrderChangeOrder"; } }
                public static string All { get { return "AllExtrasWorkOrdersChangeOrders"; } }
                public static string ForFieldReport { get { return "ExtrasWorkOrdersChangeOrdersForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportExtra"; } }
            }

            public static class Event
            {
                public static string EntityName { get { return "FieldReportEvent"; } }
                public static string All { get { return "AllEvents"; } }
                public static string ForFieldReport { get { return "EventsForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportEvent"; } }
            }

            public static class Visitor
            {
                public static string EntityName { get { return "FieldReportVisitor"; } }
                public static string All { get { return "AllVisitors"; } }
                public static string ForFieldReport { get { return "VisitorsForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportVisitor"; } }
            }

            public static class JournalEntry
            {
                public static string EntityName { get { return "FieldReportJournalEntry"; } }
                public static string All { get { return "AllJournalEntries"; } }
                public static string ForFieldReport { get { return "JournalEntriesForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportJournalEntry"; } }
            }

            public static class PayrollTime
            {
                public static string EntityName { get { return "FieldReportPayrollTime"; } }
                public static string All { get { return "AllPayrollTime"; } }
                public static string ForFieldReport { get { return "PayrollTimeForFieldReport"; } }
                public static string GetNotes { get { return "GetNotesForFieldReportPayrollTime"; } }
            }

            public static class PJDocumentContact
            {
                public static string EntityName { get { return "PJDocumentContact"; } }
                /// <summary>
                /// Only a per-field-report query is named for document contacts.
                /// </summary>
                public static string ForFieldReport { get { return "DocumentContactsForFieldReport"; } }
            }

            /// <summary>
            /// The JC entity names are plain labels, Jobs, Extras, Cost Codes and Categories, not
            /// the JCM_MASTER table names declared above.
            /// </summary>
            public static class JCJob
            {
                public static string EntityName { get { return "Jobs"; } }
                /// <summary>
                /// Two job lookups named by job number, one for status and one for daily entry, sit
                /// alongside PercentComplete. JCJob above declares Status and DailyEntry columns
                /// with the same words.
                /// </summary>
                public static string GetJCJobStatusByJobNumber { get { return "GetJCJobStatusByJobNumber"; } }
                public static string GetJCJobDailyEntryByJobNumber { get { return "GetJCJobDailyEntryByJobNumber"; } }
                public static string PercentComplete { get { return "GetPercentCompleteByJob"; } }
            }

            public static class JCExtra
            {
                public static string EntityName { get { return "Extras"; } }
                public static string PercentComplete { get { return "GetPercentCompleteByExtra"; } }
            }

            public static class JCCostCode
            {
                /// <summary>
                /// This entity name contains a space, unlike every other EntityName here, so code
                /// that splits or joins names on spaces would treat it as two words.
                /// </summary>
                public static string EntityName { get { return "Cost Codes"; } }
                public static string PercentComplete { get { return "GetPercentCompleteByCostCode"; } }
                /// <summary>
                /// Cost codes are the only JC entity with a production units query, matching the
                /// ProductionUnitsInPlace column that only JCCostCode declares among the JC levels.
                /// </summary>
                public static string ProductionUnitsInPlace { get { return "GetProductionUnitsInPlaceByCostCode"; } }
                public static string Description { get { return "GetCostCodeDescription"; } }
            }

            public static class JCCategory
            {
                public static string EntityName { get { return "Categories"; } }
                public static string PercentComplete { get { return "GetPercentCompleteByCategory"; } }
            }
        }
    }
}
