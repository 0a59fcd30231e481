using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Payroll Time record.
    /// </summary>
    public class PJFRPayrollTimeKey
    {
        /// <summary>Gets or sets the payroll index.</summary>
        public double Payroll_Index { get; set; }
    }
}
