using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// IGL Fiscal Entity contract.
    /// </summary>
    public interface IGLFiscalEntity
    {
        /// <summary>Gets or sets the primary key.</summary>
        string PrimaryKey { get; set; }
    }
}
