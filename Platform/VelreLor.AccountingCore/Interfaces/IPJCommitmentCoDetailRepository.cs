using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ commitment co detail repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJCommitmentCoDetailRepository : IEnhancedRepository<PJCommitmentCoDetail, PJCommitmentCoDetailKey>
    {
        /// <summary>The matching record, or null when there is none.</summary>
        PJCommitmentCoDetail Get(double p0);
    }
}
