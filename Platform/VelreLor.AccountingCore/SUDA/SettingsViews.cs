// The replica views of the SQL database (Sage.SUDA.dbo) that hold the module settings: one
// class per view, whose row is read from the company store the Pervasive stand-in keeps.

using Sage.SQL;

namespace Sage.SUDA.dbo
{
    /// <summary>
    /// The AP controls of the company (replica of MASTER.APM).
    /// </summary>
    [ReplicaTable("APM_MASTER_AP_CONTROLS")]
    public class APM_MASTER__AP_CONTROLS_VIEW : GuidRecord<APM_MASTER__AP_CONTROLS_VIEW, APM_MASTER__AP_CONTROLS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The Tax Usage column.
        /// </summary>
        [ReplicaColumn("ATAXUSE")]
        public string Tax_Usage { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The AR settings of the company (replica of MASTER.ARM).
    /// </summary>
    [ReplicaTable("ARM_MASTER_AR_SETTINGS")]
    public class ARM_MASTER__AR_SETTINGS_VIEW : GuidRecord<ARM_MASTER__AR_SETTINGS_VIEW, ARM_MASTER__AR_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The billing print-time settings (replica of MASTER.BLM).
    /// </summary>
    [ReplicaTable("BLM_MASTER_BL_PRINT_TIME_SETTINGS")]
    public class BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW : GuidRecord<BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW, BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The billing settings (replica of MASTER.BLM).
    /// </summary>
    [ReplicaTable("BLM_MASTER_BL_SETTINGS")]
    public class BLM_MASTER__BL_SETTINGS_VIEW : GuidRecord<BLM_MASTER__BL_SETTINGS_VIEW, BLM_MASTER__BL_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The cash management settings (replica of MASTER.CMM).
    /// </summary>
    [ReplicaTable("CMM_MASTER_CM_SETTINGS")]
    public class CMM_MASTER__CM_SETTINGS_VIEW : GuidRecord<CMM_MASTER__CM_SETTINGS_VIEW, CMM_MASTER__CM_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The contract settings (replica of SETTINGS.CNS).
    /// </summary>
    [ReplicaTable("CNS_SETTINGS_CN_SETTINGS")]
    public class CNS_SETTINGS__CN_SETTINGS_VIEW : GuidRecord<CNS_SETTINGS__CN_SETTINGS_VIEW, CNS_SETTINGS__CN_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The equipment controls (replica of MASTER.EQM).
    /// </summary>
    [ReplicaTable("EQM_MASTER_EQ_CONTROLS")]
    public class EQM_MASTER__EQ_CONTROLS_VIEW : GuidRecord<EQM_MASTER__EQ_CONTROLS_VIEW, EQM_MASTER__EQ_CONTROLS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The GL account format (replica of MASTER.GLM).
    /// </summary>
    [ReplicaTable("GLM_MASTER_ACCOUNT_FORMAT")]
    public class GLM_MASTER__ACCOUNT_FORMAT_VIEW : GuidRecord<GLM_MASTER__ACCOUNT_FORMAT_VIEW, GLM_MASTER__ACCOUNT_FORMAT_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The GL derived financial-statement fields (replica of MASTER.GLM).
    /// </summary>
    [ReplicaTable("GLM_MASTER_DERIVED_FLDS_FS")]
    public class GLM_MASTER__DERIVED_FLDS__FS_VIEW : GuidRecord<GLM_MASTER__DERIVED_FLDS__FS_VIEW, GLM_MASTER__DERIVED_FLDS__FS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The GL fiscal controls (replica of MASTER.GLM).
    /// </summary>
    [ReplicaTable("GLM_MASTER_FISCAL_CONTROLS")]
    public class GLM_MASTER__FISCAL_CONTROLS_VIEW : GuidRecord<GLM_MASTER__FISCAL_CONTROLS_VIEW, GLM_MASTER__FISCAL_CONTROLS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The GL ledger settings (replica of MASTER.GLM).
    /// </summary>
    [ReplicaTable("GLM_MASTER_LEDGER_SETTINGS")]
    public class GLM_MASTER__LEDGER_SETTINGS_VIEW : GuidRecord<GLM_MASTER__LEDGER_SETTINGS_VIEW, GLM_MASTER__LEDGER_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The job cost controls (replica of MASTER.JCM).
    /// </summary>
    [ReplicaTable("JCM_MASTER_SETTINGS")]
    public class JCM_MASTER__JC_COST_CONTROLS_VIEW : GuidRecord<JCM_MASTER__JC_COST_CONTROLS_VIEW, JCM_MASTER__JC_COST_CONTROLS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The Track Extras column.
        /// </summary>
        [ReplicaColumn("STRKEXT")]
        public string Track_Extras { get; set; }

        /// <summary>
        /// The Category Usage column.
        /// </summary>
        [ReplicaColumn("SCATUSE")]
        public string Category_Usage { get; set; }

        /// <summary>
        /// The Track Labor Units column.
        /// </summary>
        [ReplicaColumn("STRKLAB")]
        public bool? Track_Labor_Units { get; set; }

        /// <summary>
        /// The TrackMaterialUnits column.
        /// </summary>
        [ReplicaColumn("STRKMAT")]
        public bool? TrackMaterialUnits { get; set; }

        /// <summary>
        /// The TrackEquipmentUnits column.
        /// </summary>
        [ReplicaColumn("STRKEQP")]
        public bool? TrackEquipmentUnits { get; set; }

        /// <summary>
        /// The TrackOtherUnits column.
        /// </summary>
        [ReplicaColumn("STRKOTH")]
        public bool? TrackOtherUnits { get; set; }

        /// <summary>
        /// The TrackOverheadUnits column.
        /// </summary>
        [ReplicaColumn("STRKOVH")]
        public bool? TrackOverheadUnits { get; set; }

        /// <summary>
        /// The TrackSubcontractUnits column.
        /// </summary>
        [ReplicaColumn("STRKSUB")]
        public bool? TrackSubcontractUnits { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The project management settings (replica of MASTER.PJM).
    /// </summary>
    [ReplicaTable("PJM_MASTER_SETTINGS")]
    public class PJM_MASTER__SETTINGS_VIEW : GuidRecord<PJM_MASTER__SETTINGS_VIEW, PJM_MASTER__SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The FieldReportForm column.
        /// </summary>
        [ReplicaColumn("SFRFORM")]
        public string FieldReportForm { get; set; }

        /// <summary>
        /// The RFIForm column.
        /// </summary>
        [ReplicaColumn("SRFORM")]
        public string RFIForm { get; set; }

        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The payroll controls (replica of MASTER.PRM).
    /// </summary>
    [ReplicaTable("PRM_MASTER_PAYROLL_CONTROLS")]
    public class PRM_MASTER__PAYROLL_CONTROLS_VIEW : GuidRecord<PRM_MASTER__PAYROLL_CONTROLS_VIEW, PRM_MASTER__PAYROLL_CONTROLS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The payroll auto-overtime settings (replica of SYSTEM.PRS).
    /// </summary>
    [ReplicaTable("PRS_SYSTEM_AUTO_OVERTIME_SETTINGS")]
    public class PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW : GuidRecord<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW, PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The payroll billing distribution controls (replica of SYSTEM.PRS).
    /// </summary>
    [ReplicaTable("PRS_SYSTEM_BL_DISTRIBUTION_CONTROLS")]
    public class PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW : GuidRecord<PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW, PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The payroll cash management entry settings (replica of SYSTEM.PRS).
    /// </summary>
    [ReplicaTable("PRS_SYSTEM_CM_SETTINGS")]
    public class PRS_SYSTEM__CM_SETTINGS_VIEW : GuidRecord<PRS_SYSTEM__CM_SETTINGS_VIEW, PRS_SYSTEM__CM_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The payroll equipment entry settings (replica of SYSTEM.PRS).
    /// </summary>
    [ReplicaTable("PRS_SYSTEM_EQ_ENTRY_SETTINGS")]
    public class PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW : GuidRecord<PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW, PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The payroll GL entry settings (replica of SYSTEM.PRS).
    /// </summary>
    [ReplicaTable("PRS_SYSTEM_GL_ENTRY_SETTINGS")]
    public class PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW : GuidRecord<PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW, PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }

    /// <summary>
    /// The payroll job cost entry settings (replica of SYSTEM.PRS).
    /// </summary>
    [ReplicaTable("PRS_SYSTEM_JC_ENTRY_SETTINGS")]
    public class PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW : GuidRecord<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW, PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW.IndexedSQLColumns>
    {
        /// <summary>
        /// The indexed columns of the view.
        /// </summary>
        public enum IndexedSQLColumns
        {
        }
    }
}
