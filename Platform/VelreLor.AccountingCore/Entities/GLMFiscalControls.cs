using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The GLM Fiscal Controls record, with the fields the services use.
    /// </summary>
    public class GLMFiscalControls
    {
        /// <summary>Gets or sets the fiscal entity level (0 data folder, 1 to 3 the prefix that is the fiscal entity).</summary>
        public byte Fiscal_Entity_Level { get; set; }

        /// <summary>Gets or sets the current fiscal year.</summary>
        public ushort Current_Fiscal_Year { get; set; }
    }
}
