using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPJTransmittalRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJTransmittalRepository
    {
        /// <summary>Member the callers use.</summary>
        bool Exists(PJTransmittalKey key);
        /// <summary>Member the callers use.</summary>
        PJTransmittal Get(double p0);
        /// <summary>Member the callers use.</summary>
        string GetNextTransmittalNumberByJob(object p0);
    }
}
