using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The AP Vendor For List record, with the fields the services use.
    /// </summary>
    public class APVendorForList
    {
        /// <summary>Gets or sets the vendor id.</summary>
        public string VendorId { get; set; }

        /// <summary>Gets or sets the vendor name.</summary>
        public string VendorName { get; set; }
    }
}
