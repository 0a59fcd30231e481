using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AB Company Person Address record, with the fields the services use.
    /// </summary>
    public class ABCompanyPersonAddress : EntityBase<ABCompanyPersonAddressKey>
    {
        /// <summary>Gets or sets the address 1.</summary>
        public string Address_1 { get; set; }

        /// <summary>Gets or sets the address 2.</summary>
        public string Address_2 { get; set; }

        /// <summary>Gets or sets the address 3.</summary>
        public string Address_3 { get; set; }

        /// <summary>Gets or sets the address 4.</summary>
        public string Address_4 { get; set; }

        /// <summary>Gets or sets the address type.</summary>
        public short Address_Type { get; set; }

        /// <summary>Gets or sets the city.</summary>
        public string City { get; set; }

        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }

        /// <summary>Gets or sets the country.</summary>
        public string Country { get; set; }

        /// <summary>Gets or sets the postal code.</summary>
        public string Postal_Code { get; set; }

        /// <summary>Gets or sets the state.</summary>
        public string State { get; set; }
    }
}
