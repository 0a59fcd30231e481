using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJD meeting minutes repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDMeetingMinutesRepository
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(PJDMeetingMinutesKey key);
    }
}
