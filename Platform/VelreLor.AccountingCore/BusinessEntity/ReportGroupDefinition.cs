using System;
using System.Collections.Generic;
using Sage.GeneratedORM.Common;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.PJ;

namespace VelreLor.AccountingCore.BusinessEntity
{
    /// <summary>
    /// The Report Group Definition record, with the fields the services use.
    /// </summary>
    public class ReportGroupDefinition
    {
        /// <summary>Gets or sets the report group.</summary>
        public ReportGroup ReportGroup { get; set; }

        /// <summary>Gets or sets the reports.</summary>
        public List<Report_List> Reports { get; set; }
    }
}
