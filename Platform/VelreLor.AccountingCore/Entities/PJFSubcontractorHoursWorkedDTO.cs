using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Subcontractor Hours Worked DTO record, with the fields the services use.
    /// </summary>
    public class PJFSubcontractorHoursWorkedDTO
    {
        /// <summary>Gets or sets the sub hrs wrkd index.</summary>
        [PervasiveName(PervasiveName = "Sub_Hrs_Wrkd_Index")]
        public double Sub_Hrs_Wrkd_Index { get; set; }

        /// <summary>Gets or sets the subcontract index.</summary>
        [PervasiveName(PervasiveName = "Subcontract_Index")]
        public double Subcontract_Index { get; set; }

        /// <summary>Gets or sets the fr sub class.</summary>
        [PervasiveName(PervasiveName = "FR_Sub_Class")]
        public string FR_Sub_Class { get; set; }

        /// <summary>Gets or sets the head count.</summary>
        [PervasiveName(PervasiveName = "Head_Count")]
        public ushort Head_Count { get; set; }

        /// <summary>Gets or sets the hours worked.</summary>
        [PervasiveName(PervasiveName = "Hours_Worked")]
        public double Hours_Worked { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }
    }
}
