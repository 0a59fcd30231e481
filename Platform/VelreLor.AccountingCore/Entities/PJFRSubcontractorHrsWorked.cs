using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Subcontractor Hrs Worked record, with the fields the services use.
    /// </summary>
    public class PJFRSubcontractorHrsWorked : EntityBaseNotesAndAttachments<PJFRSubcontractorHrsWorkedKey>
    {
        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the fr sub class.</summary>
        public string FR_Sub_Class { get; set; }

        /// <summary>Gets or sets the head count.</summary>
        public ushort Head_Count { get; set; }

        /// <summary>Gets or sets the hours worked.</summary>
        public double Hours_Worked { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the sub hrs wrkd index.</summary>
        public double Sub_Hrs_Wrkd_Index { get; set; }

        /// <summary>Gets or sets the subcontract index.</summary>
        public double Subcontract_Index { get; set; }
    }
}
