using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AB Contact record, with the fields the services use.
    /// </summary>
    public class ABContact : EntityBase<ABContactKey>
    {
        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }

        /// <summary>Gets or sets the contact name.</summary>
        public string Contact_name { get; set; }

        /// <summary>Gets or sets the inactive.</summary>
        public bool Inactive { get; set; }

        /// <summary>Gets or sets the type.</summary>
        public short Type { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }
    }
}
