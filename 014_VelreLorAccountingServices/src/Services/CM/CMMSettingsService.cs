/*
 * Exposes the settings record by returning whatever the settings repository's Get yields, with no
 * caching or change, so each call goes to the repository again.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMMSettingsService : ICMMSettingsService
    {

        private readonly ICMMSettingsRepository _settingsRepository;

        public CMMSettingsService(ICMMSettingsRepository settingsRepository)
        {
            _settingsRepository = settingsRepository;
        }

        public CMMSettings GetSettings()
        {
            return _settingsRepository.Get();
        }
    }
}
