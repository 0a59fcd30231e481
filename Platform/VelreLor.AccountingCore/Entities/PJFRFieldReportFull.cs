using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Field Report Full record, with the fields the services use.
    /// </summary>
    public class PJFRFieldReportFull
    {
        /// <summary>Gets or sets the field report.</summary>
        public PJFRFieldReport FieldReport { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public PJJob Job { get; set; }

        /// <summary>Gets or sets the prepared by.</summary>
        public PJContact PreparedBy { get; set; }
    }
}
