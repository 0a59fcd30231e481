using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMTLastRunService : ICMTLastRunService
    {
        private readonly ICMTGeneralRepository _generalRepository;

        public CMTLastRunService(ICMTGeneralRepository generalRepository)
        {
            _generalRepository = generalRepository;
        }
        /// <summary>
        /// Returns the value before the increment, so the first caller gets the stored number. The
        /// read and the update are separate calls with no lock here, so two callers can get the
        /// same number. A uint at its maximum wraps to 0 unless checked arithmetic is on.
        /// </summary>
        public uint GetAndIncrementLastRun()
        {
            var general = _generalRepository.Get();
            var originalLastRun = general.Last_Run;
            general.Last_Run++;
            _generalRepository.Update(general);
            return originalLastRun;
        }

        public uint GetAndIncrementLastCashDetailRun()
        {
            var general = _generalRepository.Get();
            var originalLastRun = general.Last_Cash_Detail_Run;
            general.Last_Cash_Detail_Run++;
            _generalRepository.Update(general);
            return originalLastRun;
        }
    }
}
