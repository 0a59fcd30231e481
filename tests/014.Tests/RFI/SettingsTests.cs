/*
 * Checks that the settings services read their values from single-record settings tables that each
 * test writes with PJCompany.Add. The first test covers AP tax usage and JC unit tracking. It also
 * shows that AR settings are present while CM settings, which are never written, come back null.
 * The second test covers how a PJ report path is formed, either from a bare form name or from a
 * value that already holds a folder.
 */
using System.IO;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings;
using Xunit;

namespace Tests014
{
    /// <summary>
    /// The module settings and the report file of a PJ document, read from the company's settings records.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void Module_settings_come_from_the_settings_records_and_a_module_without_one_gives_none()
        {
            using (var company = new Company())
            {
                // The stored text maps to ActualTaxOnly, and the test expects that type to count
                // as using taxes.
                PJCompany.Add(company, "APM_MASTER_AP_CONTROLS", new[] { "ATAXUSE" }, "Actual tax only");
                // The six flags are written in column order and only the labor flag is true, so
                // equipment tracking stays false.
                PJCompany.Add(company, "JCM_MASTER_SETTINGS", new[] { "STRKLAB", "STRKMAT", "STRKEQP", "STRKSUB", "STRKOTH", "STRKOVH" }, true, false, false, false, false, false);
                PJCompany.Add(company, "ARM_MASTER_AR_SETTINGS", new[] { "SOPSTMP" }, "alice");

                APTaxUsage tax = company.Get<IAPApplicationSettingsSQLService>().GetSettings();
                Assert.Equal(APTaxUsage.TaxUsageTypes.ActualTaxOnly, tax.TaxUsageType);
                Assert.True(tax.UsingTaxes);
                JCUsageSettings usage = company.Get<IJCApplicationSettingsSQLService>().GetExtendedSettings();
                Assert.True(usage.TrackingLaborUnits);
                Assert.False(usage.TrackingEquipmentUnits);
                // The dictionary key differs from the table name written above. The AR entry
                // exists because its table has a record; the CM table was never written, so its
                // entry is null.
                Assert.NotNull(company.Get<IARApplicationSettingsSQLService>().GetApplicationSettings()["ARM_MASTER__AR_SETTINGS"]);
                Assert.Null(company.Get<ICMApplicationSettingsSQLService>().GetApplicationSettings()["CMM_MASTER__CM_SETTINGS"]);
            }
        }

        [Fact]
        public void Report_file_of_an_entity_is_its_form_in_the_reports_folder_or_the_path_the_settings_give()
        {
            using (var company = new Company())
            {
                // SRFORM holds a bare form name, while SFRFORM holds a value that already includes
                // a folder.
                PJCompany.Add(company, "PJM_MASTER_SETTINGS", new[] { "SRFORM", "SFRFORM" }, "RFIForm", @"C:\Forms\Daily");
                var settings = company.Get<IPJApplicationSettingsSQLService>();

                // A bare name is placed in the reports folder with ".rpt" added. A value that
                // already holds a folder keeps that folder and only gains the extension.
                Assert.Equal(Path.Combine(Sage.Configuration.Paths.Accounting.ReportsFolder, "RFIForm.rpt"), settings.GetReportPathSettingsByEntity("RFI"));
                Assert.Equal(@"C:\Forms\Daily.rpt", settings.GetReportPathSettingsByEntity("DFR"));
            }
        }
    }
}
