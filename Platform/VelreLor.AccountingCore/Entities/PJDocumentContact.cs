using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Document Contact record, with the fields the services use.
    /// </summary>
    public class PJDocumentContact : EntityBase<PJDocumentContactKey>
    {
        /// <summary>Gets or sets the change request detail index.</summary>
        public double Change_Request_Detail_Index { get; set; }

        /// <summary>Gets or sets the change request index.</summary>
        public double Change_Request_Index { get; set; }

        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }

        /// <summary>Gets or sets the contact usage.</summary>
        public short Contact_Usage { get; set; }

        /// <summary>Gets or sets the display sequence.</summary>
        public uint Display_Sequence { get; set; }

        /// <summary>Gets or sets the document index.</summary>
        public double Document_Index { get; set; }

        /// <summary>Gets or sets the document type.</summary>
        public short Document_Type { get; set; }

        /// <summary>Gets or sets the equipment key index.</summary>
        public double Equipment_Key_Index { get; set; }

        /// <summary>Gets or sets the event key index.</summary>
        public double Event_Key_Index { get; set; }

        /// <summary>Gets or sets the extra key index.</summary>
        public double Extra_Key_Index { get; set; }

        /// <summary>Gets or sets the fr key index.</summary>
        public double FR_Key_Index { get; set; }

        /// <summary>Gets or sets the fr sub key index.</summary>
        public double FR_SUB_Key_Index { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double Job_Index { get; set; }

        /// <summary>Gets or sets the labor key index.</summary>
        public double Labor_Key_Index { get; set; }

        /// <summary>Gets or sets the material key index.</summary>
        public double Material_Key_Index { get; set; }

        /// <summary>Gets or sets the rfi index.</summary>
        public double RFI_Index { get; set; }

        /// <summary>Gets or sets the row id.</summary>
        public string Row_ID { get; set; }

        /// <summary>Gets or sets the visitor key index.</summary>
        public double Visitor_Key_Index { get; set; }

        /// <summary>Gets or sets the work act key index.</summary>
        public double Work_Act_Key_Index { get; set; }
    }
}
