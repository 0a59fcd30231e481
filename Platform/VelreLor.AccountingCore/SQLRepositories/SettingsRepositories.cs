// The SQL repositories (VelreLor.AccountingSQLRepositories) that read the module settings from
// the replica settings views.
using Sage.SUDA.dbo;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>Reads the AP controls.</summary>
    public interface IAPSettingsSQLRepository
    {
        /// <summary>The AP controls row.</summary>
        APM_MASTER__AP_CONTROLS_VIEW GetSettings();
    }

    /// <summary>Reads the AR settings.</summary>
    public interface IARSettingsSQLRepository
    {
        /// <summary>The AR settings row.</summary>
        ARM_MASTER__AR_SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the cash management settings.</summary>
    public interface ICMSettingsSQLRepository
    {
        /// <summary>The cash management settings row.</summary>
        CMM_MASTER__CM_SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the contract settings.</summary>
    public interface ICNSettingsSQLRepository
    {
        /// <summary>The contract settings row.</summary>
        CNS_SETTINGS__CN_SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the GL settings.</summary>
    public interface IGLSettingsSQLRepository
    {
        /// <summary>The GL fiscal controls row.</summary>
        GLM_MASTER__FISCAL_CONTROLS_VIEW GetSettings();

        /// <summary>The GL account format row.</summary>
        GLM_MASTER__ACCOUNT_FORMAT_VIEW GetAccountFormatSettings();

        /// <summary>The GL derived financial-statement fields row.</summary>
        GLM_MASTER__DERIVED_FLDS__FS_VIEW GetDerviedFLDSFSSettings();

        /// <summary>The GL ledger settings row.</summary>
        GLM_MASTER__LEDGER_SETTINGS_VIEW GetLedgerSettings();
    }

    /// <summary>Reads the job cost controls.</summary>
    public interface IJCSettingsSQLRepository
    {
        /// <summary>The job cost controls row.</summary>
        JCM_MASTER__JC_COST_CONTROLS_VIEW GetSettings();
    }

    /// <summary>Reads the project management settings.</summary>
    public interface IPJSettingsSQLRepository
    {
        /// <summary>The project management settings row.</summary>
        PJM_MASTER__SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the payroll controls.</summary>
    public interface IPRSettingsSQLRepository
    {
        /// <summary>The payroll controls row.</summary>
        PRM_MASTER__PAYROLL_CONTROLS_VIEW GetSettings();
    }

    /// <summary>Reads the payroll auto-overtime settings.</summary>
    public interface IPRAutoOvertimeSettingsSQLRepository
    {
        /// <summary>The auto-overtime settings row.</summary>
        PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the payroll billing distribution controls.</summary>
    public interface IPRBLDistSettingsSQLRepository
    {
        /// <summary>The billing distribution controls row.</summary>
        PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW GetSettings();
    }

    /// <summary>Reads the payroll cash management entry settings.</summary>
    public interface IPRCMEntrySettingsSQLRepository
    {
        /// <summary>The cash management entry settings row.</summary>
        PRS_SYSTEM__CM_SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the payroll equipment entry settings.</summary>
    public interface IPREQEntrySettingsSQLRepository
    {
        /// <summary>The equipment entry settings row.</summary>
        PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the payroll GL entry settings.</summary>
    public interface IPRGLEntrySettingsSQLRepository
    {
        /// <summary>The GL entry settings row.</summary>
        PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the payroll job cost entry settings.</summary>
    public interface IPRJCEntrySettingsSQLRepository
    {
        /// <summary>The job cost entry settings row.</summary>
        PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW GetSettings();
    }
}
