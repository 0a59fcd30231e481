/*
 * Reads the PJ settings record through a repository resolved from a Unity container and derives
 * report file paths from it. For a report path, a form name is picked by entity type. The name is
 * then either placed under the configured accounting reports folder or used as a full path, and
 * the .rpt extension is added in both cases.
 */
using System;
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings;
using VelreLor.AccountingSQLRepositories;
using Sage.SQL;
using Sage.SUDA.dbo;
using System.IO;

namespace VelreLor.AccountingServices.Services.ApplicationSettings
{
    public class PJApplicationSettingsSQLService : IPJApplicationSettingsSQLService
    {
	    /* Private Fields Start */
	    private readonly IPJSettingsSQLRepository _repository;
	    /* Private Fields End */		

	    public PJApplicationSettingsSQLService(IUnityContainer container)
	    {
		    if (container == null) 
			    throw new ArgumentNullException("container", "container cannot be null");


			// Initialize Repositories
		    _repository = container.Resolve<IPJSettingsSQLRepository>();
	    }
	    public PJM_MASTER__SETTINGS_VIEW GetSettings()
	    {
		    return _repository.GetSettings();
	    }

        public Dictionary<string, GuidRecord> GetApplicationSettings()
        {
            return new Dictionary<string, GuidRecord> { { "PJM_MASTER__SETTINGS_VIEW", GetSettings() } };

        }
        /// <summary>
        /// Entity names match exactly and by case: "RFI" uses RFIForm, "DFR" uses FieldReportForm,
        /// and anything else leaves the name empty.
        /// </summary>
        public string GetReportPathSettingsByEntity(string entityType)
        {
            PJM_MASTER__SETTINGS_VIEW settings = GetSettings();
            string reportPath = "";
            switch (entityType)
            {
                case "RFI":
                    reportPath = settings.RFIForm;
                    break;
                case "DFR":
                    reportPath = settings.FieldReportForm;
                    break;
                default:
                    break;
            }

            string reportFilePath = string.Empty;
            // A name with no backslash is treated as relative. For example, "Daily" becomes
            // ReportsFolder\Daily.rpt, while "C:\Forms\Daily" stays where it is as
            // "C:\Forms\Daily.rpt". A forward slash does not count as a separator here.
            if (reportPath.IndexOf("\\", StringComparison.OrdinalIgnoreCase) == -1)
            {
                reportFilePath = Path.Combine(Sage.Configuration.Paths.Accounting.ReportsFolder, reportPath + @".rpt");
            }
            else
            {
                reportFilePath = reportPath + @".rpt";
            }
            return reportFilePath;
        }
    }
}
