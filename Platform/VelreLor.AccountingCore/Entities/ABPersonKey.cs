using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a AB Person record.
    /// </summary>
    public class ABPersonKey
    {
        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }
    }
}
