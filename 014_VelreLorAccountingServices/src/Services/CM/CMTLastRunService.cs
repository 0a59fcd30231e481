using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service.CM;

namespace VelreLor.AccountingServices.Services.CM
{
    public class CMTLastRunService : ICMTLastRunService
    {
        private readonly ICMTGeneralRepository _generalRepository;
        private static readonly object _lastRunLock = new object();

        public CMTLastRunService(ICMTGeneralRepository generalRepository)
        {
            _generalRepository = generalRepository;
        }
        /// <summary>
        /// Returns the value before the increment, so the first caller gets the stored number. The
        /// read and the update run under one lock shared within this process, so callers in the
        /// same process get distinct numbers. A uint at its maximum wraps to 0 unless checked arithmetic is on.
        /// </summary>
        public uint GetAndIncrementLastRun()
        {
            lock (_lastRunLock)
            {
                var general = _generalRepository.Get();
                var originalLastRun = general.Last_Run;
                general.Last_Run++;
                _generalRepository.Update(general);
                return originalLastRun;
            }
        }

        public uint GetAndIncrementLastCashDetailRun()
        {
            lock (_lastRunLock)
            {
                var general = _generalRepository.Get();
                var originalLastRun = general.Last_Cash_Detail_Run;
                general.Last_Cash_Detail_Run++;
                _generalRepository.Update(general);
                return originalLastRun;
            }
        }
    }
}
