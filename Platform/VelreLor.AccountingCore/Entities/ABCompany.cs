using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AB Company record, with the fields the services use.
    /// </summary>
    public class ABCompany : EntityBase<ABCompanyKey>
    {
        /// <summary>Gets or sets the company name.</summary>
        public string Company_Name { get; set; }

        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }

        /// <summary>Gets or sets the email address.</summary>
        public string Email_Address { get; set; }

        /// <summary>Gets or sets the location.</summary>
        public string Location { get; set; }

        /// <summary>Gets or sets the primary fax.</summary>
        public string Primary_Fax { get; set; }

        /// <summary>Gets or sets the primary phone.</summary>
        public string Primary_Phone { get; set; }

        /// <summary>Gets or sets the ap contact id.</summary>
        public string AP_Contact_ID { get; set; }

        /// <summary>Gets or sets the billing contact id.</summary>
        public string Billing_Contact_ID { get; set; }

        /// <summary>Gets or sets the estimating contact id.</summary>
        public string Estimating_Contact_ID { get; set; }

        /// <summary>Gets or sets the primary contact id.</summary>
        public string Primary_Contact_ID { get; set; }

        /// <summary>Gets or sets the send via.</summary>
        public short Send_Via { get; set; }

        /// <summary>Gets or sets the sort as.</summary>
        public string Sort_As { get; set; }
    }
}
