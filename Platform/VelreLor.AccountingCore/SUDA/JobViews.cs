// The replica views of the SQL database (Sage.SUDA.dbo) over jobs, contracts and lookup lists:
// one class per view, whose rows are read from the company store the Pervasive stand-in keeps.

using Sage.SQL;

namespace Sage.SUDA.dbo
{
    /// <summary>
    /// The project management settings of a job (replica of MASTER.PJM).
    /// </summary>
    [ReplicaTable("PJM_MASTER_JOB")]
    public class PJM_MASTER__JOB_SETTINGS : GuidRecord<PJM_MASTER__JOB_SETTINGS, PJM_MASTER__JOB_SETTINGS.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job column.
        /// </summary>
        [ReplicaColumn("JNUM")]
        public string Job { get; set; }

        /// <summary>
        /// The Job Index column.
        /// </summary>
        [ReplicaColumn("JID")]
        public double? Job_Index { get; set; }

        /// <summary>
        /// The DualJob column.
        /// </summary>
        [ReplicaColumn("JDUAL")]
        public bool? DualJob { get; set; }

        /// <summary>
        /// The Job Status column.
        /// </summary>
        [ReplicaColumn("JSTATUS")]
        public short? Job_Status { get; set; }

        /// <summary>
        /// The RFIDaystoRespond column.
        /// </summary>
        [ReplicaColumn("JRDAYS")]
        public int? RFIDaystoRespond { get; set; }

        /// <summary>
        /// The RFIDefaultTo column.
        /// </summary>
        [ReplicaColumn("JRDEFTO")]
        public string RFIDefaultTo { get; set; }

        /// <summary>
        /// The JobIndex column.
        /// </summary>
        [ReplicaColumn("JID")]
        public double? JobIndex { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
            /// <summary>Job.</summary>
            [ReplicaColumn("JNUM")]
            Job = 2,

            /// <summary>Job Index.</summary>
            [ReplicaColumn("JID")]
            Job_Index = 3
        }
    }

    /// <summary>
    /// A spec section of a job (replica of MASTER.PJM).
    /// </summary>
    [ReplicaTable("PJM_MASTER_JOB_SPEC_SECTION")]
    public class PJM_MASTER__JOB_SPEC_SECTION_VIEW : GuidRecord<PJM_MASTER__JOB_SPEC_SECTION_VIEW, PJM_MASTER__JOB_SPEC_SECTION_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The SpecSection column.
        /// </summary>
        [ReplicaColumn("JSVALUE")]
        public string SpecSection { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("JSDESC")]
        public string Description { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        /// <summary>
        /// The job index the spec section belongs to.
        /// </summary>
        [ReplicaColumn("JSID")]
        public double? Job_Index { get; set; }

        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A job found by the advanced job search.
    /// </summary>
    [ReplicaTable("PJM_MASTER_JOB")]
    public class PJJobAdvancedSearch : GuidRecord<PJJobAdvancedSearch, PJJobAdvancedSearch.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job column.
        /// </summary>
        [ReplicaColumn("JNUM")]
        public string Job { get; set; }

        /// <summary>
        /// The Job Index column.
        /// </summary>
        [ReplicaColumn("JID")]
        public double? Job_Index { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("JDESC")]
        public string Description { get; set; }

        /// <summary>
        /// The Job Name column.
        /// </summary>
        [ReplicaColumn("JNAME")]
        public string Job_Name { get; set; }

        /// <summary>
        /// The Job Status column.
        /// </summary>
        [ReplicaColumn("JSTATUS")]
        public short? Job_Status { get; set; }

        /// <summary>
        /// The Address 1 column.
        /// </summary>
        [ReplicaColumn("JADDR1")]
        public string Address_1 { get; set; }

        /// <summary>
        /// The Address 2 column.
        /// </summary>
        [ReplicaColumn("JADDR2")]
        public string Address_2 { get; set; }

        /// <summary>
        /// The City column.
        /// </summary>
        [ReplicaColumn("JCITY")]
        public string City { get; set; }

        /// <summary>
        /// The State column.
        /// </summary>
        [ReplicaColumn("JSTATE")]
        public string State { get; set; }

        /// <summary>
        /// The Zip Code column.
        /// </summary>
        [ReplicaColumn("JZIP")]
        public string Zip_Code { get; set; }

        /// <summary>
        /// The Phone column.
        /// </summary>
        [ReplicaColumn("JPHN")]
        public string Phone { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The job cost settings of a job (replica of MASTER.JCM).
    /// </summary>
    [ReplicaTable("JCM_MASTER_JOB")]
    public class JCM_MASTER__JOB_SETTINGS : GuidRecord<JCM_MASTER__JOB_SETTINGS, JCM_MASTER__JOB_SETTINGS.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job column.
        /// </summary>
        [ReplicaColumn("JOB")]
        public string Job { get; set; }

        /// <summary>
        /// The BillingMethod column.
        /// </summary>
        [ReplicaColumn("JBILLMTH")]
        public string BillingMethod { get; set; }

        /// <summary>
        /// The Billing Method column.
        /// </summary>
        [ReplicaColumn("JBILLMTH")]
        public string Billing_Method { get; set; }

        /// <summary>
        /// The Extras column.
        /// </summary>
        [ReplicaColumn("JEXTRAS")]
        public string Extras { get; set; }

        /// <summary>
        /// The UsePJChangeManagement column.
        /// </summary>
        [ReplicaColumn("JCOMETH")]
        public bool? UsePJChangeManagement { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A job with its address (replica of MASTER.JCM).
    /// </summary>
    [ReplicaTable("JCM_MASTER_JOB")]
    public class JCM_MASTER__JOB_Thin : GuidRecord<JCM_MASTER__JOB_Thin, JCM_MASTER__JOB_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job column.
        /// </summary>
        [ReplicaColumn("JOB")]
        public string Job { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("JDESC")]
        public string Description { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An extra of a job (replica of MASTER.JCM).
    /// </summary>
    [ReplicaTable("JCM_MASTER_EXTRA")]
    public class JCM_MASTER__EXTRA_Thin : GuidRecord<JCM_MASTER__EXTRA_Thin, JCM_MASTER__EXTRA_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job column.
        /// </summary>
        [ReplicaColumn("XJOB")]
        public string Job { get; set; }

        /// <summary>
        /// The Extra column.
        /// </summary>
        [ReplicaColumn("EXTRA")]
        public string Extra { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A category of a job cost code (replica of MASTER.JCM).
    /// </summary>
    [ReplicaTable("JCM_MASTER_CATEGORY")]
    public class JCM_MASTER__CATEGORY_Thin : GuidRecord<JCM_MASTER__CATEGORY_Thin, JCM_MASTER__CATEGORY_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job column.
        /// </summary>
        [ReplicaColumn("CJOB")]
        public string Job { get; set; }

        /// <summary>
        /// The Extra column.
        /// </summary>
        [ReplicaColumn("CEXTRA")]
        public string Extra { get; set; }

        /// <summary>
        /// The CostCode column.
        /// </summary>
        [ReplicaColumn("CPHASE")]
        public string CostCode { get; set; }

        /// <summary>
        /// The Category column.
        /// </summary>
        [ReplicaColumn("CAT")]
        public string Category { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("CDESC")]
        public string Description { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An active contract with its job (replica of ACTIVE.CNC).
    /// </summary>
    public class CNC_ACTIVE__CONTRACT_BY_JOB_VIEW : GuidRecord<CNC_ACTIVE__CONTRACT_BY_JOB_VIEW, CNC_ACTIVE__CONTRACT_BY_JOB_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The Contract column.
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// The Use PJ Change Management column.
        /// </summary>
        public bool? Use_PJ_Change_Management { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An item of an active contract (replica of ACTIVE.CNC).
    /// </summary>
    public class CNC_ACTIVE__CONTRACT_ITEM_Thin : GuidRecord<CNC_ACTIVE__CONTRACT_ITEM_Thin, CNC_ACTIVE__CONTRACT_ITEM_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job column.
        /// </summary>
        public string Job { get; set; }

        /// <summary>
        /// The ContractItem column.
        /// </summary>
        public string ContractItem { get; set; }

        /// <summary>
        /// The BillingType column.
        /// </summary>
        public string BillingType { get; set; }

        /// <summary>
        /// The Status column.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// The UnitPrice column.
        /// </summary>
        public double? UnitPrice { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A piece of equipment for lists (replica of MASTER.EQM).
    /// </summary>
    [ReplicaTable("EQM_MASTER_EQUIPMENT")]
    public class EQM_MASTER__EQUIPMENT_FORLIST : GuidRecord<EQM_MASTER__EQUIPMENT_FORLIST, EQM_MASTER__EQUIPMENT_FORLIST.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        /// <summary>
        /// The Equipment column.
        /// </summary>
        [ReplicaColumn("EQUIP")]
        public string Equipment { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("EDESC")]
        public string Description { get; set; }

        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An employee (replica of MASTER.PRM).
    /// </summary>
    [ReplicaTable("PRM_MASTER_EMPLOYEE")]
    public class PRM_MASTER__EMPLOYEE_Thin : GuidRecord<PRM_MASTER__EMPLOYEE_Thin, PRM_MASTER__EMPLOYEE_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        /// <summary>
        /// The Employee column.
        /// </summary>
        [ReplicaColumn("EMPID")]
        public string Employee { get; set; }

        /// <summary>
        /// The Employee_Name column.
        /// </summary>
        [ReplicaColumn("ENAME")]
        public string Employee_Name { get; set; }

        /// <summary>
        /// The Termination_Date column.
        /// </summary>
        [ReplicaColumn("ETERM")]
        public System.DateTime? Termination_Date { get; set; }

        /// <summary>
        /// The Rehire_Date column.
        /// </summary>
        [ReplicaColumn("EREHIRE")]
        public System.DateTime? Rehire_Date { get; set; }

        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A pay ID (replica of SYSTEM.PRS).
    /// </summary>
    [ReplicaTable("PRS_SYSTEM_PAY")]
    public class PRS_SYSTEM__PAY_Thin : GuidRecord<PRS_SYSTEM__PAY_Thin, PRS_SYSTEM__PAY_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        /// <summary>
        /// The Pay_ID column.
        /// </summary>
        [ReplicaColumn("PPAYID")]
        public string Pay_ID { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("PDESC")]
        public string Description { get; set; }

        /// <summary>
        /// The Pay_Type column.
        /// </summary>
        [ReplicaColumn("PTYPE")]
        public short? Pay_Type { get; set; }

        /// <summary>
        /// The Salary column.
        /// </summary>
        [ReplicaColumn("PSAL")]
        public bool? Salary { get; set; }

        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A cost code of a job extra (replica of MASTER.JCM).
    /// </summary>
    [ReplicaTable("JCM_MASTER_COST_CODE")]
    public class JCM_MASTER__COST_CODE_Thin : GuidRecord<JCM_MASTER__COST_CODE_Thin, JCM_MASTER__COST_CODE_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Job column.
        /// </summary>
        [ReplicaColumn("PJOB")]
        public string Job { get; set; }

        /// <summary>
        /// The Extra column.
        /// </summary>
        [ReplicaColumn("PEXTRA")]
        public string Extra { get; set; }

        /// <summary>
        /// The CostCode column.
        /// </summary>
        [ReplicaColumn("PHASE")]
        public string CostCode { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("PDESC")]
        public string Description { get; set; }

        /// <summary>
        /// The ProductionUnitDesc column.
        /// </summary>
        [ReplicaColumn("PPUDESC")]
        public string ProductionUnitDesc { get; set; }

        /// <summary>
        /// The AccumulateAs column.
        /// </summary>
        [ReplicaColumn("PCTYPE")]
        public string AccumulateAs { get; set; }

        /// <summary>
        /// The CostUnitDescription column.
        /// </summary>
        [ReplicaColumn("PUDESC")]
        public string CostUnitDescription { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A standard category (replica of MASTER.JCM).
    /// </summary>
    [ReplicaTable("JCM_MASTER_STANDARD_CATEGORY")]
    public class JCM_MASTER__STANDARD_CATEGORY_Thin : GuidRecord<JCM_MASTER__STANDARD_CATEGORY_Thin, JCM_MASTER__STANDARD_CATEGORY_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Category column.
        /// </summary>
        [ReplicaColumn("SCAT")]
        public string Category { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("SCDESC")]
        public string Description { get; set; }

        /// <summary>
        /// The AccumulateAs column.
        /// </summary>
        [ReplicaColumn("SCCTYPE")]
        public string AccumulateAs { get; set; }

        /// <summary>
        /// The CostUnitDescription column.
        /// </summary>
        [ReplicaColumn("SCUDESC")]
        public string CostUnitDescription { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A standard cost code (replica of MASTER.JCM).
    /// </summary>
    [ReplicaTable("JCM_MASTER_STANDARD_COST_CODE")]
    public class JCM_MASTER__STANDARD_COST_CODE_Thin : GuidRecord<JCM_MASTER__STANDARD_COST_CODE_Thin, JCM_MASTER__STANDARD_COST_CODE_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The CostCode column.
        /// </summary>
        [ReplicaColumn("SPHASE")]
        public string CostCode { get; set; }

        /// <summary>
        /// The Description column.
        /// </summary>
        [ReplicaColumn("SPDESC")]
        public string Description { get; set; }

        /// <summary>
        /// The Production Unit Desc column.
        /// </summary>
        [ReplicaColumn("SPUDESC")]
        public string Production_Unit_Desc { get; set; }

        /// <summary>
        /// The Accumulate As column.
        /// </summary>
        [ReplicaColumn("SPCTYPE")]
        public string Accumulate_As { get; set; }

        /// <summary>
        /// The Cost Unit Description column.
        /// </summary>
        [ReplicaColumn("SPCUDSC")]
        public string Cost_Unit_Description { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// A vendor (replica of MASTER.APM).
    /// </summary>
    [ReplicaTable("APM_MASTER_VENDOR")]
    public class APM_MASTER__VENDOR_Thin : GuidRecord<APM_MASTER__VENDOR_Thin, APM_MASTER__VENDOR_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Vendor column.
        /// </summary>
        [ReplicaColumn("VVENDOR")]
        public string Vendor { get; set; }

        /// <summary>
        /// The Name column.
        /// </summary>
        [ReplicaColumn("VNAME")]
        public string Name { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// An active contract (replica of ACTIVE.CNC).
    /// </summary>
    public class CNC_ACTIVE__CONTRACT_Thin : GuidRecord<CNC_ACTIVE__CONTRACT_Thin, CNC_ACTIVE__CONTRACT_Thin.IndexedSQLColumns>
    {
        /// <summary>
        /// The Contract column.
        /// </summary>
        public string Contract { get; set; }

        /// <summary>
        /// The UsePJChangeManagement column.
        /// </summary>
        public bool? UsePJChangeManagement { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }
}
