using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJFR Material record, with the fields the services use.
    /// </summary>
    public class PJFRMaterial : EntityBaseNotesAndAttachments<PJFRMaterialKey>
    {
        /// <summary>Gets or sets the date time stamp.</summary>
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the material index.</summary>
        public double Material_Index { get; set; }

        /// <summary>Gets or sets the operator stamp.</summary>
        public string Operator_Stamp { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the row version.</summary>
        public string Row_Version { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the fr mat ud num.</summary>
        public string FR_MAT_UD_Num { get; set; }

        /// <summary>Gets or sets the fr mat ud txt.</summary>
        public string FR_MAT_UD_Txt { get; set; }

        /// <summary>Gets or sets the purchase order.</summary>
        public string Purchase_Order { get; set; }

        /// <summary>Gets or sets the quantity.</summary>
        public double Quantity { get; set; }

        /// <summary>Gets or sets the quantity uom.</summary>
        public string Quantity_UOM { get; set; }

        /// <summary>Gets or sets the received time.</summary>
        public string Received_Time { get; set; }

        /// <summary>Gets or sets the ticket number.</summary>
        public string Ticket_Number { get; set; }

        /// <summary>Gets or sets the fr mat ud chk.</summary>
        public string FR_MAT_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr mat ud dt.</summary>
        public string FR_MAT_UD_Dt { get; set; }
    }
}
