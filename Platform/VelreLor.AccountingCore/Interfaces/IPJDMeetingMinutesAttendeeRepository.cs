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
    /// IPJDMeetingMinutesAttendeeRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDMeetingMinutesAttendeeRepository
    {
        /// <summary>Member the callers use.</summary>
        bool Exists(PJDMeetingMinutesAttendeeKey key);
        /// <summary>Member the callers use.</summary>
        IPJDMeetingMinutesAttendee Get(PJDMeetingMinutesAttendeeKey key);
    }
}
