// The replica views of the SQL database (Sage.SUDA.dbo) over field reports and their
// observations: one class per view, whose rows are read from the company store.

using Sage.SQL;
using System;

namespace Sage.SUDA.dbo
{
    /// <summary>
    /// A field report (replica of FIELDREPORTS.PJF).
    /// </summary>
    [ReplicaTable("PJF_FIELDREPORTS_FIELD_REPORT")]
    public class PJF_FIELDREPORTS__FIELD_REPORT_VIEW : GuidRecord<PJF_FIELDREPORTS__FIELD_REPORT_VIEW, PJF_FIELDREPORTS__FIELD_REPORT_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job column.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// The Date column.
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The FR Type column.
        /// </summary>
        public string FR_Type { get; set; }

        /// <summary>
        /// The Number column.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// The Finalized column.
        /// </summary>
        public bool? Finalized { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        [ReplicaColumn("FRID")]
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The FieldReportIndex column.
        /// </summary>
        [ReplicaColumn("FRID")]
        public double? FieldReportIndex { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>PJF FIELD REPORTS FIELD RPT  FR ID.</summary>
            [ReplicaColumn("FRID")]
            PJF_FIELD_REPORTS_FIELD_RPT__FR_ID = 4
        }
    }

    /// <summary>
    /// A field report with its job.
    /// </summary>
    public class FieldReportWithJobInfo : GuidRecord<FieldReportWithJobInfo, FieldReportWithJobInfo.IndexedSQLColumns>
    {
        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The Job column.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// The Date column.
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The FR Type column.
        /// </summary>
        public string FR_Type { get; set; }

        /// <summary>
        /// The Number column.
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// The Finalized column.
        /// </summary>
        public bool? Finalized { get; set; }

        /// <summary>
        /// The JobName column.
        /// </summary>
        public string JobName { get; set; }

        /// <summary>
        /// The JobDescription column.
        /// </summary>
        public string JobDescription { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>Field Report Index.</summary>
            Field_Report_Index = 2,

            /// <summary>Job.</summary>
            Job = 3,

            /// <summary>Date.</summary>
            Date = 4,

            /// <summary>Description.</summary>
            Description = 5,

            /// <summary>FR Type.</summary>
            FR_Type = 6,

            /// <summary>Number.</summary>
            Number = 7,

            /// <summary>Finalized.</summary>
            Finalized = 8,

            /// <summary>JobName.</summary>
            JobName = 9,

            /// <summary>JobDescription.</summary>
            JobDescription = 10
        }
    }

    /// <summary>
    /// An equipment observation with its contact.
    /// </summary>
    public class PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT : GuidRecord<PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT, PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.IndexedSQLColumns>
    {
        /// <summary>
        /// The Equipment Index column.
        /// </summary>
        public double? Equipment_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The Equipment column.
        /// </summary>
        public string Equipment { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The Active Hours column.
        /// </summary>
        public double? Active_Hours { get; set; }

        /// <summary>
        /// The Idle Hours column.
        /// </summary>
        public double? Idle_Hours { get; set; }

        /// <summary>
        /// The Ownership or Rental column.
        /// </summary>
        public string Ownership_or_Rental { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Contact Name column.
        /// </summary>
        public string Contact_Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An equipment observation of the previous field report, for prefill.
    /// </summary>
    public class PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS : GuidRecord<PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS, PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.IndexedSQLColumns>
    {
        /// <summary>
        /// The Equipment column.
        /// </summary>
        public string Equipment { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An event observation with its contacts.
    /// </summary>
    public class PJF_FIELDREPORTS__EVENT_WITH_CONTACTS : GuidRecord<PJF_FIELDREPORTS__EVENT_WITH_CONTACTS, PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.IndexedSQLColumns>
    {
        /// <summary>
        /// The Event Index column.
        /// </summary>
        public double? Event_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The FR Event Type column.
        /// </summary>
        public string FR_Event_Type { get; set; }

        /// <summary>
        /// The From Time column.
        /// </summary>
        public string From_Time { get; set; }

        /// <summary>
        /// The To Time column.
        /// </summary>
        public string To_Time { get; set; }

        /// <summary>
        /// The Equipment column.
        /// </summary>
        public string Equipment { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Contact Name column.
        /// </summary>
        public string Contact_Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An extra-work observation with its contact.
    /// </summary>
    public class PJF_FIELDREPORTS__EXTRA_WITH_CONTACT : GuidRecord<PJF_FIELDREPORTS__EXTRA_WITH_CONTACT, PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.IndexedSQLColumns>
    {
        /// <summary>
        /// The Extra Index column.
        /// </summary>
        public double? Extra_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The Extra Type column.
        /// </summary>
        public string Extra_Type { get; set; }

        /// <summary>
        /// The Identification Number column.
        /// </summary>
        public string Identification_Number { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Contact Name column.
        /// </summary>
        public string Contact_Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A weather and site conditions observation for lists.
    /// </summary>
    public class PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST : GuidRecord<PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST, PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.IndexedSQLColumns>
    {
        /// <summary>
        /// The FR Weather Index column.
        /// </summary>
        public double? FR_Weather_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The From Time column.
        /// </summary>
        public string From_Time { get; set; }

        /// <summary>
        /// The To Time column.
        /// </summary>
        public string To_Time { get; set; }

        /// <summary>
        /// The FR Weather column.
        /// </summary>
        public string FR_Weather { get; set; }

        /// <summary>
        /// The Temperature column.
        /// </summary>
        public double? Temperature { get; set; }

        /// <summary>
        /// The Temperature UOM column.
        /// </summary>
        public string Temperature_UOM { get; set; }

        /// <summary>
        /// The FR Sky column.
        /// </summary>
        public string FR_Sky { get; set; }

        /// <summary>
        /// The FR Wind column.
        /// </summary>
        public string FR_Wind { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A journal entry observation for lists.
    /// </summary>
    public class PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST : GuidRecord<PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST, PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.IndexedSQLColumns>
    {
        /// <summary>
        /// The Journal Entry Index column.
        /// </summary>
        public double? Journal_Entry_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The Journal Cat column.
        /// </summary>
        public string Journal_Cat { get; set; }

        /// <summary>
        /// The Time column.
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// The Journal Entry Description column.
        /// </summary>
        public string Journal_Entry_Description { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A labor observation with its contact.
    /// </summary>
    public class PJF_FIELDREPORTS__LABOR_WITH_CONTACT : GuidRecord<PJF_FIELDREPORTS__LABOR_WITH_CONTACT, PJF_FIELDREPORTS__LABOR_WITH_CONTACT.IndexedSQLColumns>
    {
        /// <summary>
        /// The Labor Index column.
        /// </summary>
        public double? Labor_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The Regular Hours Worked column.
        /// </summary>
        public double? Regular_Hours_Worked { get; set; }

        /// <summary>
        /// The Overtime Hours Worked column.
        /// </summary>
        public double? Overtime_Hours_Worked { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Contact Name column.
        /// </summary>
        public string Contact_Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A labor observation of the previous field report, for prefill.
    /// </summary>
    public class PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS : GuidRecord<PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS, PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.IndexedSQLColumns>
    {
        /// <summary>
        /// The Employee Contact ID column.
        /// </summary>
        public string Employee_Contact_ID { get; set; }

        /// <summary>
        /// The Employee Contact Name column.
        /// </summary>
        public string Employee_Contact_Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A material observation with its contacts.
    /// </summary>
    public class PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS : GuidRecord<PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS, PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.IndexedSQLColumns>
    {
        /// <summary>
        /// The Material Index column.
        /// </summary>
        public double? Material_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The Ticket Number column.
        /// </summary>
        public string Ticket_Number { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The Quantity column.
        /// </summary>
        public double? Quantity { get; set; }

        /// <summary>
        /// The Quantity UOM column.
        /// </summary>
        public string Quantity_UOM { get; set; }

        /// <summary>
        /// The Purchase Order column.
        /// </summary>
        public string Purchase_Order { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Contact Name column.
        /// </summary>
        public string Contact_Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A payroll time observation with its employee.
    /// </summary>
    public class PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE : GuidRecord<PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE, PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.IndexedSQLColumns>
    {
        /// <summary>
        /// The Payroll Index column.
        /// </summary>
        public double? Payroll_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The PR Employee ID column.
        /// </summary>
        public string PR_Employee_ID { get; set; }

        /// <summary>
        /// The Employee Name column.
        /// </summary>
        public string Employee_Name { get; set; }

        /// <summary>
        /// The Payroll Pay ID column.
        /// </summary>
        public string Payroll_Pay_ID { get; set; }

        /// <summary>
        /// The Units of Work column.
        /// </summary>
        public double? Units_of_Work { get; set; }

        /// <summary>
        /// The Extra column.
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// The Cost Code column.
        /// </summary>
        public string Cost_Code { get; set; }

        /// <summary>
        /// The Category column.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// The Sent to Payroll column.
        /// </summary>
        public bool? Sent_to_Payroll { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A payroll time observation of the previous field report, for prefill.
    /// </summary>
    public class PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS : GuidRecord<PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS, PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.IndexedSQLColumns>
    {
        /// <summary>
        /// The PR Employee ID column.
        /// </summary>
        public string PR_Employee_ID { get; set; }

        /// <summary>
        /// The Payroll Pay ID column.
        /// </summary>
        public string Payroll_Pay_ID { get; set; }

        /// <summary>
        /// The Extra column.
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// The Cost Code column.
        /// </summary>
        public string Cost_Code { get; set; }

        /// <summary>
        /// The Category column.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A subcontractor observation for lists.
    /// </summary>
    public class PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST : GuidRecord<PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST, PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.IndexedSQLColumns>
    {
        /// <summary>
        /// The Subcontractor Index column.
        /// </summary>
        public double? Subcontractor_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The Trade column.
        /// </summary>
        public string Trade { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Contact Name column.
        /// </summary>
        public string Contact_Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A subcontractor observation of the previous field report, for prefill.
    /// </summary>
    public class PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS : GuidRecord<PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS, PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.IndexedSQLColumns>
    {
        /// <summary>
        /// The Subcontractor Contact ID column.
        /// </summary>
        public NullableText Subcontractor_Contact_ID { get; set; }

        /// <summary>
        /// The Trade column.
        /// </summary>
        public string Trade { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A visitor observation with its contacts.
    /// </summary>
    public class PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS : GuidRecord<PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS, PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.IndexedSQLColumns>
    {
        /// <summary>
        /// The Visitor Index column.
        /// </summary>
        public double? Visitor_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The Arrival Time column.
        /// </summary>
        public string Arrival_Time { get; set; }

        /// <summary>
        /// The Departure Time column.
        /// </summary>
        public string Departure_Time { get; set; }

        /// <summary>
        /// The Visitor Names column.
        /// </summary>
        public string Visitor_Names { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A work activity observation with its contact and job cost data.
    /// </summary>
    public class PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO : GuidRecord<PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO, PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.IndexedSQLColumns>
    {
        /// <summary>
        /// The Wrk Activity Index column.
        /// </summary>
        public double? Wrk_Activity_Index { get; set; }

        /// <summary>
        /// The Field Report Index column.
        /// </summary>
        public double? Field_Report_Index { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The Extra column.
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// The Cost Code column.
        /// </summary>
        public string Cost_Code { get; set; }

        /// <summary>
        /// The Category column.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// The Percent Complete column.
        /// </summary>
        public double? Percent_Complete { get; set; }

        /// <summary>
        /// The Production Units in Place column.
        /// </summary>
        public double? Production_Units_in_Place { get; set; }

        /// <summary>
        /// The Contact ID column.
        /// </summary>
        public string Contact_ID { get; set; }

        /// <summary>
        /// The Contact Name column.
        /// </summary>
        public string Contact_Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A work activity observation of the previous field report, for prefill.
    /// </summary>
    public class PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS : GuidRecord<PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS, PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.IndexedSQLColumns>
    {
        /// <summary>
        /// The Extra column.
        /// </summary>
        public string Extra { get; set; }

        /// <summary>
        /// The Cost Code column.
        /// </summary>
        public string Cost_Code { get; set; }

        /// <summary>
        /// The Category column.
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// The Start Date column.
        /// </summary>
        public DateTime? Start_Date { get; set; }

        /// <summary>
        /// The End Date column.
        /// </summary>
        public DateTime? End_Date { get; set; }

        /// <summary>
        /// The Percent Complete column.
        /// </summary>
        public double? Percent_Complete { get; set; }

        /// <summary>
        /// The Production Units in Place column.
        /// </summary>
        public double? Production_Units_in_Place { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }
}
