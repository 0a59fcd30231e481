using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM commitment for list repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCommitmentForListRepository
    {
        /// <summary>The list.</summary>
        List<JCMCommitmentForList> GetList();
    }
}
