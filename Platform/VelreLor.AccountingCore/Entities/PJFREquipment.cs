using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Equipment record, with the fields the services use.
    /// </summary>
    public class PJFREquipment : EntityBaseNotesAndAttachments<PJFREquipmentKey>
    {
        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the equipment.</summary>
        public string Equipment { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the active hours.</summary>
        public double Active_Hours { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the equipment index.</summary>
        public double Equipment_Index { get; set; }

        /// <summary>Gets or sets the fr eqp ud num.</summary>
        public string FR_EQP_UD_Num { get; set; }

        /// <summary>Gets or sets the fr eqp ud txt.</summary>
        public string FR_EQP_UD_Txt { get; set; }

        /// <summary>Gets or sets the idle hours.</summary>
        public double Idle_Hours { get; set; }

        /// <summary>Gets or sets the ownership or rental.</summary>
        public string Ownership_or_Rental { get; set; }

        /// <summary>Gets or sets the reading.</summary>
        public string Reading { get; set; }

        /// <summary>Gets or sets the reading unit of measure.</summary>
        public string Reading_Unit_Of_Measure { get; set; }

        /// <summary>Gets or sets the fr eqp ud chk.</summary>
        public string FR_EQP_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr eqp ud dt.</summary>
        public string FR_EQP_UD_Dt { get; set; }
    }
}
