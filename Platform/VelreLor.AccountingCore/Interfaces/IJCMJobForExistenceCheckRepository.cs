using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM job for existence check repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMJobForExistenceCheckRepository
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(string p0);
    }
}
