using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJD submittal repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDSubmittalRepository
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(PJDSubmittalKey key);
    }
}
