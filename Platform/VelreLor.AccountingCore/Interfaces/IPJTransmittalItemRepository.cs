using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ transmittal item repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJTransmittalItemRepository
    {
        /// <summary>The records by index.</summary>
        List<PJTransmittalItem> GetByIndex(double p0);
    }
}
