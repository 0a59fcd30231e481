using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJD meeting minutes item repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDMeetingMinutesItemRepository
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(PJDMeetingMinutesItemKey key);
        /// <summary>The matching record, or null when there is none.</summary>
        IPJDMeetingMinutesItem Get(PJDMeetingMinutesItemKey key);
    }
}
