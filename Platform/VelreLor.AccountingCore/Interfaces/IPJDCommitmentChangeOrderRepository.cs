using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJD commitment change order repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDCommitmentChangeOrderRepository : IEnhancedRepository<PJDCommitmentChangeOrder, PJDCommitmentChangeOrderKey>
    {
        /// <summary>The last CCO number by commitment CO index.</summary>
        int GetLastCCONumberByCommitmentCOIndex(double p0);
    }
}
