/*
 * Exposes several GL settings views through one repository resolved from a Unity container: fiscal
 * controls, account format, the DERIVED_FLDS__FS view and ledger settings. Each view has its own
 * getter, which passes straight through to the repository.
 */
using System;
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings;
using VelreLor.AccountingSQLRepositories;
using Sage.SQL;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.ApplicationSettings
{
    public class GLApplicationSettingsSQLService : IGLApplicationSettingsSQLService
    {
	    /* Private Fields Start */
	    private readonly IGLSettingsSQLRepository _glSettingsSQLRepository;
	    /* Private Fields End */		

	    public GLApplicationSettingsSQLService(IUnityContainer container)
	    {
		    if (container == null) 
			    throw new ArgumentNullException("container", "container cannot be null");


			// Initialize Repositories
		    _glSettingsSQLRepository = container.Resolve<IGLSettingsSQLRepository>();
	    }
	    /// <summary>
	    /// Only the fiscal controls record goes into this dictionary. The account format,
	    /// derived-field and ledger views are reachable only through their own getters.
	    /// </summary>
	    public Dictionary<string, GuidRecord> GetApplicationSettings()
	    {
		    return new Dictionary<string, GuidRecord> {{ "GLM_MASTER__FISCAL_CONTROLS", _glSettingsSQLRepository.GetSettings() } };
	    }

	    public GLM_MASTER__FISCAL_CONTROLS_VIEW GetSettings()
	    {
		    return _glSettingsSQLRepository.GetSettings();
	    }

	    public GLM_MASTER__ACCOUNT_FORMAT_VIEW GetAccountFormatSettings()
	    {
		    return _glSettingsSQLRepository.GetAccountFormatSettings();
	    }

	    public GLM_MASTER__DERIVED_FLDS__FS_VIEW GetDerivedFldsFsSettings()
	    {
		    return _glSettingsSQLRepository.GetDerviedFLDSFSSettings();
	    }

	    public GLM_MASTER__LEDGER_SETTINGS_VIEW GetLedgerSettings()
	    {
		    return _glSettingsSQLRepository.GetLedgerSettings();
	    }

    }
}
