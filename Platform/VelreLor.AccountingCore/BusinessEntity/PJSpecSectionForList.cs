using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The PJ Spec Section For List record, with the fields the services use.
    /// </summary>
    public class PJSpecSectionForList
    {
        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the spec section.</summary>
        public string SpecSection { get; set; }
    }
}
