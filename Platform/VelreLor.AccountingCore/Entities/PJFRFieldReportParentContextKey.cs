using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJFR Field Report Parent Context record.
    /// </summary>
    public class PJFRFieldReportParentContextKey
    {
        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }
    }
}
