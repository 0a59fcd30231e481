using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a TXM Master Tax Group General record.
    /// </summary>
    public class TXMMasterTaxGroupGeneralKey
    {
        /// <summary>Gets or sets the tax group.</summary>
        public string Tax_Group { get; set; }
    }
}
