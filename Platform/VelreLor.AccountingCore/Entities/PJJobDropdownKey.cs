using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Job Dropdown record.
    /// </summary>
    public class PJJobDropdownKey
    {
        /// <summary>Gets or sets the job index.</summary>
        public double JobIndex { get; set; }
    }
}
