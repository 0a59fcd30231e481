using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a JCM Commitment Item record.
    /// </summary>
    public class JCMCommitmentItemKey
    {
        /// <summary>Gets or sets the commitment.</summary>
        public string Commitment { get; set; }

        /// <summary>Gets or sets the item number.</summary>
        public ushort Item_Number { get; set; }
    }
}
