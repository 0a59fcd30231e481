using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Commitment Item For List record, with the fields the services use.
    /// </summary>
    public class JCMCommitmentItemForList
    {
        /// <summary>Gets or sets the commitment.</summary>
        public string Commitment { get; set; }

        /// <summary>Gets or sets the item  number.</summary>
        public ushort Item_Number { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the cost  code.</summary>
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the amount.</summary>
        public double Amount { get; set; }
    }
}
