using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Job record, with the fields the services use.
    /// </summary>
    public class JCMJob : EntityBase<JCMJobKey>
    {
        /// <summary>Gets or sets the status.</summary>
        public StatusValue Status { get; set; }

        /// <summary>
        /// The status value values the services name.
        /// </summary>
        public enum StatusValue
        {
            /// <summary>Closed.</summary>
            Closed = 3,
        }
    }
}
