using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// AP Vendor record as the services use it.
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
