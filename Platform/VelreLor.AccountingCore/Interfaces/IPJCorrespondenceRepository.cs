using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ correspondence repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJCorrespondenceRepository
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(PJCorrespondenceKey key);
    }
}
