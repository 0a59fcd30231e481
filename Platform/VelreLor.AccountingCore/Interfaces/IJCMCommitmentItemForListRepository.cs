using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM commitment item for list repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCommitmentItemForListRepository
    {
        /// <summary>The list of records by commitment.</summary>
        IEnumerable<JCMCommitmentItemForList> GetListByCommitment(string p0);
    }
}
