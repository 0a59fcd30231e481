using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The AP Vendor record, with the fields the services use.
    /// </summary>
    public class APVendor
    {
        /// <summary>Gets or sets the inactive.</summary>
        public bool Inactive { get; set; }

        /// <summary>Gets or sets the type.</summary>
        public string Type { get; set; }

        /// <summary>Gets or sets the name.</summary>
        public string Name { get; set; }
    }
}
