using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a AB Contact record.
    /// </summary>
    public class ABContactKey
    {
        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }
    }
}
