using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PJ Job Dropdown record as the services use it.
    /// </summary>
    public class PJJobDropdown : EntityBase<PJJobDropdownKey>
    {
        /// <summary>Gets or sets the job index.</summary>
        public double JobIndex { get; set; }
    }
}
