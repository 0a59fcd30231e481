using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJD Meeting Minutes Item record.
    /// </summary>
    public class PJDMeetingMinutesItemKey
    {
        /// <summary>Gets or sets the meeting minutes itm seqnc.</summary>
        public string MeetingMinutesItmSeqnc { get; set; }
    }
}
