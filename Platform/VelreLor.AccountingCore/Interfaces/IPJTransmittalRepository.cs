using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJ transmittal repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJTransmittalRepository
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(PJTransmittalKey key);
        /// <summary>The matching record, or null when there is none.</summary>
        PJTransmittal Get(double p0);
        /// <summary>The next transmittal number by job.</summary>
        string GetNextTransmittalNumberByJob(object p0);
    }
}
