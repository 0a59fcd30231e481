/*
 * Exposes the EQ control record, read through a repository resolved once from a Unity container,
 * either as its typed view or wrapped in a one-entry dictionary under "EQM_MASTER__EQ_CONTROLS".
 * The class holds no copy of the record, so each call goes back to the repository.
 */
using System;
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingServices.Interfaces.Services.ApplicationSettings;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SQL;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Services.ApplicationSettings
{
    public class EQApplicationSettingsSQLService : IEQApplicationSettingsSQLService
    {
	    /* Private Fields Start */
	    private readonly IEQSettingsSQLRepository _eqSettingsSQLRepository;


	    /* Private Fields End */		

	    public EQApplicationSettingsSQLService(IUnityContainer container)
	    {
		    // A null container fails at once with ArgumentNullException, before the repository is
		    // resolved.
		    if (container == null) 
			    throw new ArgumentNullException("container", "container cannot be null");


			// Initialize Repositories
		    _eqSettingsSQLRepository = container.Resolve<IEQSettingsSQLRepository>();
	    }
	    public Dictionary<string, GuidRecord> GetApplicationSettings()
	    {
		    return new Dictionary<string, GuidRecord> {{ "EQM_MASTER__EQ_CONTROLS", _eqSettingsSQLRepository.GetSettings() } };
	    }

	    public EQM_MASTER__EQ_CONTROLS_VIEW GetSettings()
	    {
		    return _eqSettingsSQLRepository.GetSettings();
	    }
    }
}
