using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a AB Company Person Address record.
    /// </summary>
    public class ABCompanyPersonAddressKey
    {
        /// <summary>Gets or sets the address type.</summary>
        public short Address_Type { get; set; }

        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }
    }
}
