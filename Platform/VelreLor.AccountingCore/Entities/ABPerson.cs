using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AB Person record, with the fields the services use.
    /// </summary>
    public class ABPerson : EntityBase<ABPersonKey>
    {
        /// <summary>Gets or sets the company sort as.</summary>
        public string Company_Sort_As { get; set; }

        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }

        /// <summary>Gets or sets the inactive.</summary>
        public bool Inactive { get; set; }

        /// <summary>Gets or sets the person name.</summary>
        public string Person_Name { get; set; }

        /// <summary>Gets or sets the sort as.</summary>
        public string Sort_As { get; set; }

        /// <summary>Gets or sets the company contact id.</summary>
        public string Company_Contact_ID { get; set; }

        /// <summary>Gets or sets the email address.</summary>
        public string Email_Address { get; set; }

        /// <summary>Gets or sets the send via.</summary>
        public short Send_Via { get; set; }
    }
}
