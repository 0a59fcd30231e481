using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Transmittal Item record, with the fields the services use.
    /// </summary>
    public class PJTransmittalItem
    {
        /// <summary>Gets or sets the copies.</summary>
        public int Copies { get; set; }

        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the document type.</summary>
        public string DocumentType { get; set; }

        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the printedwith transmittal.</summary>
        public bool PrintedwithTransmittal { get; set; }
    }
}
