using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JC Job Thin record, with the fields the services use.
    /// </summary>
    public class JCJobThin : EntityBase<JCJobThinKey>
    {
        /// <summary>Gets or sets the extras.</summary>
        public short Extras { get; set; }

        /// <summary>Gets or sets the daily entry control.</summary>
        public byte Daily_Entry_Control { get; set; }
    }
}
