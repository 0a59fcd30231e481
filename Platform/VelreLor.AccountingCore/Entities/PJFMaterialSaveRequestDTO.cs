using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Material Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFMaterialSaveRequestDTO
    {
        /// <summary>Gets or sets the material index.</summary>
        [PervasiveName(PervasiveName = "Material_Index")]
        public double Material_Index { get; set; }

        /// <summary>Gets or sets the field report index.</summary>
        [PervasiveName(PervasiveName = "Field_Report_Index")]
        public double Field_Report_Index { get; set; }

        /// <summary>Gets or sets the ticket number.</summary>
        [PervasiveName(PervasiveName = "Ticket_Number")]
        public string Ticket_Number { get; set; }

        /// <summary>Gets or sets the received time.</summary>
        [PervasiveName(PervasiveName = "Received_Time")]
        public string Received_Time { get; set; }

        /// <summary>Gets or sets the quantity.</summary>
        [PervasiveName(PervasiveName = "Quantity")]
        public double Quantity { get; set; }

        /// <summary>Gets or sets the quantity uom.</summary>
        [PervasiveName(PervasiveName = "Quantity_UOM")]
        public string Quantity_UOM { get; set; }

        /// <summary>Gets or sets the description.</summary>
        [PervasiveName(PervasiveName = "Description")]
        public string Description { get; set; }

        /// <summary>Gets or sets the purchase order.</summary>
        [PervasiveName(PervasiveName = "Purchase_Order")]
        public string Purchase_Order { get; set; }

        /// <summary>Gets or sets the fr mat ud txt.</summary>
        [PervasiveName(PervasiveName = "FR_MAT_UD_Txt")]
        public string FR_MAT_UD_Txt { get; set; }

        /// <summary>Gets or sets the fr mat ud dt.</summary>
        [PervasiveName(PervasiveName = "FR_MAT_UD_Dt")]
        public string FR_MAT_UD_Dt { get; set; }

        /// <summary>Gets or sets the fr mat ud chk.</summary>
        [PervasiveName(PervasiveName = "FR_MAT_UD_Chk")]
        public string FR_MAT_UD_Chk { get; set; }

        /// <summary>Gets or sets the fr mat ud num.</summary>
        [PervasiveName(PervasiveName = "FR_MAT_UD_Num")]
        public string FR_MAT_UD_Num { get; set; }

        /// <summary>Gets or sets the datetimestamp.</summary>
        [PervasiveName(PervasiveName = "DateTimeStamp")]
        public DateTime DateTimeStamp { get; set; }

        /// <summary>Gets or sets the notes.</summary>
        [PervasiveName(PervasiveName = "Notes")]
        public string Notes { get; set; }
    }
}
