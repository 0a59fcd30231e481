using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Equipment Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFEquipmentSaveRequestDTO
    {
        /// <summary>Gets or sets the equipment index.</summary>
        [PervasiveName(PervasiveName = "Equipment_Index")]
        public double Equipment_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the equipment.</summary>
        [PervasiveName(PervasiveName = "Equipment")]
        public string Equipment { get; set; }

        /// <summary>Gets or sets the description.</summary>
        [PervasiveName(PervasiveName = "Description")]
        public string Description { get; set; }

        /// <summary>Gets or sets the active hours.</summary>
        [PervasiveName(PervasiveName = "Active_Hours")]
        public double Active_Hours { get; set; }

        /// <summary>Gets or sets the idle hours.</summary>
        [PervasiveName(PervasiveName = "Idle_Hours")]
        public double Idle_Hours { get; set; }

        /// <summary>Gets or sets the reading.</summary>
        [PervasiveName(PervasiveName = "Reading")]
        public string Reading { get; set; }

        /// <summary>Gets or sets the reading unit of measure.</summary>
        [PervasiveName(PervasiveName = "Reading_Unit_Of_Measure")]
        public string Reading_Unit_Of_Measure { get; set; }

        /// <summary>Gets or sets the ownership or rental.</summary>
        [PervasiveName(PervasiveName = "Ownership_or_Rental")]
        public string Ownership_or_Rental { get; set; }

        /// <summary>Gets or sets the fr eqp ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_EQP_UD_Txt")]
        public string FR_EQP_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr eqp ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_EQP_UD_Dt")]
        public string FR_EQP_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr eqp ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_EQP_UD_Chk")]
        public string FR_EQP_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr eqp ud num.</summary>
        [PervasiveName(PervasiveName = "FR_EQP_UD_Num")]
        public string FR_EQP_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
