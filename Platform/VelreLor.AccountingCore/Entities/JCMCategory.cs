using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO.Enum;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The JCM Category record, with the fields the services use.
    /// </summary>
    public class JCMCategory : EntityBase<JCMCategoryKey>
    {
        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the accumulate as.</summary>
        public JCMAccumulateAs Accumulate_As { get; set; }

        /// <summary>Gets or sets the cost account.</summary>
        public string Cost_Account { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string Cost_Code { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the exempt status.</summary>
        public string Exempt_Status { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the status.</summary>
        public short Status { get; set; }
    }
}
