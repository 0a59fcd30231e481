using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The JCM Standard Category For List record, with the fields the services use.
    /// </summary>
    public class JCMStandardCategoryForList
    {
        /// <summary>Gets or sets the accumulate as.</summary>
        public string Accumulate_As { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the cost unit description.</summary>
        public string Cost_Unit_Description { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }
    }
}
