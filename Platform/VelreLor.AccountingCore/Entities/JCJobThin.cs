using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// JC Job Thin record as the services use it.
    /// </summary>
    public class JCJobThin : EntityBase<JCJobThinKey>
    {
        /// <summary>Gets or sets the extras.</summary>
        public short Extras { get; set; }

        /// <summary>Gets or sets the daily entry control.</summary>
        public byte Daily_Entry_Control { get; set; }
    }
}
