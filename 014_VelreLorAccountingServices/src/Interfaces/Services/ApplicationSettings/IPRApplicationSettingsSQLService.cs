/*
 * Extends the application settings service with seven parameterless payroll getters, each
 * returning one settings view object; one reads a master payroll controls view, and the other six
 * read system settings views.
 */
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings
{
    public interface IPRApplicationSettingsSQLService : IApplicationSettingsSQLService
    {
        PRS_SYSTEM__EQ_ENTRY_SETTINGS_VIEW GetEqEntrySettingsSettings();
        PRS_SYSTEM__BL_DISTRIBUTION_CONTROLS_VIEW GetBlDistributionControlsSettings();
        PRS_SYSTEM__CM_SETTINGS_VIEW GetPRSCmSettings();
        PRM_MASTER__PAYROLL_CONTROLS_VIEW GetPayrollControlsSettings();
        PRS_SYSTEM__GL_ENTRY_SETTINGS_VIEW GetGlEntrySettingsSettings();
        PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW GetJcEntrySettingsSettings();
        PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW GetAutoOvertimeSettings();
    }
}
