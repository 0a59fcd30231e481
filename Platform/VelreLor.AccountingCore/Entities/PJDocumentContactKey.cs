using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a PJ Document Contact record.
    /// </summary>
    public class PJDocumentContactKey
    {
        /// <summary>Gets or sets the contact usage.</summary>
        public short Contact_Usage { get; set; }

        /// <summary>Gets or sets the display sequence.</summary>
        public uint Display_Sequence { get; set; }

        /// <summary>Gets or sets the document index.</summary>
        public double Document_Index { get; set; }
    }
}
