using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Field Report Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFFieldReportSaveRequestDTO
    {
        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the job.</summary>
        [PervasiveName(PervasiveName = "Job")]
        public string Job { get; set; }

        /// <summary>Gets or sets the finalized.</summary>
        [PervasiveName(PervasiveName = "Finalized")]
        public bool Finalized { get; set; }

        /// <summary>Gets or sets the description.</summary>
        [PervasiveName(PervasiveName = "Description")]
        public string Description { get; set; }

        /// <summary>Gets or sets the date.</summary>
        [PervasiveName(PervasiveName = "Date")]
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the fr type.</summary>
        [PervasiveName(PervasiveName = "FR_Type")]
        public string FR_Type { get; set; }

        /// <summary>Gets or sets the number.</summary>
        [PervasiveName(PervasiveName = "Number")]
        public string Number { get; set; }

        /// <summary>Gets or sets the start logging.</summary>
        [PervasiveName(PervasiveName = "Start_Logging")]
        public bool Start_Logging { get; set; }

        /// <summary>Gets or sets the created by.</summary>
        [PervasiveName(PervasiveName = "Created_By")]
        public string Created_By { get; set; }

        /// <summary>Gets or sets the created date.</summary>
        [PervasiveName(PervasiveName = "Created_Date")]
        public DateTime Created_Date { get; set; }

        /// <summary>Gets or sets the created time.</summary>
        [PervasiveName(PervasiveName = "Created_Time")]
        public DateTime Created_Time { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }
    }
}
