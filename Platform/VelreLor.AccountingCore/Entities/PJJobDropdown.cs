using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Job Dropdown record, with the fields the services use.
    /// </summary>
    public class PJJobDropdown : EntityBase<PJJobDropdownKey>
    {
        /// <summary>Gets or sets the job index.</summary>
        public double JobIndex { get; set; }
    }
}
