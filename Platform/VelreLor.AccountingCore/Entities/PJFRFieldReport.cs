using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Field Report record, with the fields the services use.
    /// </summary>
    public class PJFRFieldReport : EntityBase<PJFRFieldReportKey>
    {
        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the finalized.</summary>
        public bool Finalized { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the start logging.</summary>
        public bool Start_Logging { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the fr type.</summary>
        public string FR_Type { get; set; }

        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the created by.</summary>
        public string Created_By { get; set; }

        /// <summary>Gets or sets the created date.</summary>
        public DateTime Created_Date { get; set; }

        /// <summary>Gets or sets the created time.</summary>
        public DateTime Created_Time { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }
    }
}
