using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PRS Pay record.
    /// </summary>
    public class PRSPayKey
    {
        /// <summary>Gets or sets the pay id.</summary>
        public string Pay_ID { get; set; }
    }
}
