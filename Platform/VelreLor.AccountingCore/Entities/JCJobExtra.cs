using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// JC Job Extra record as the services use it.
    /// </summary>
    public class JCJobExtra : EntityBase<JCJobExtraKey>
    {
        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public string Status { get; set; }
    }
}
