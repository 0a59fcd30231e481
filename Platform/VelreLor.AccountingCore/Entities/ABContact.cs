using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// AB Contact record as the services use it.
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
