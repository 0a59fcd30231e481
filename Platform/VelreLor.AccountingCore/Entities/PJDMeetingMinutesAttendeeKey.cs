using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJD Meeting Minutes Attendee record.
    /// </summary>
    public class PJDMeetingMinutesAttendeeKey
    {
        /// <summary>Gets or sets the attendee sequence.</summary>
        public double AttendeeSequence { get; set; }
    }
}
