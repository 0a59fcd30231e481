using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ drawing repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDrawingRepository
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(PJDrawingKey key);
    }
}
