using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJD meeting minutes attendee repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJDMeetingMinutesAttendeeRepository
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(PJDMeetingMinutesAttendeeKey key);
        /// <summary>The matching record, or null when there is none.</summary>
        IPJDMeetingMinutesAttendee Get(PJDMeetingMinutesAttendeeKey key);
    }
}
