using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJD Meeting Minutes record.
    /// </summary>
    public class PJDMeetingMinutesKey
    {
        /// <summary>Gets or sets the meeting minutes index.</summary>
        public double MeetingMinutesIndex { get; set; }
    }
}
