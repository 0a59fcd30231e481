using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// AP Vendor For List record as the services use it.
    /// </summary>
    public class APVendorForList
    {
        /// <summary>Gets or sets the vendor id.</summary>
        public string VendorId { get; set; }

        /// <summary>Gets or sets the vendor name.</summary>
        public string VendorName { get; set; }
    }
}
