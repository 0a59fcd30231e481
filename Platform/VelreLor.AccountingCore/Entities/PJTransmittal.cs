using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Transmittal record, with the fields the services use.
    /// </summary>
    public class PJTransmittal : EntityBase<PJTransmittalKey>
    {
        /// <summary>Gets or sets the date.</summary>
        public DateTime Date { get; set; }

        /// <summary>Gets or sets the job index.</summary>
        public double JobIndex { get; set; }

        /// <summary>Gets or sets the number.</summary>
        public string Number { get; set; }

        /// <summary>Gets or sets the sending other.</summary>
        public bool SendingOther { get; set; }

        /// <summary>Gets or sets the sending other desc.</summary>
        public string SendingOtherDesc { get; set; }

        /// <summary>Gets or sets the subject.</summary>
        public string Subject { get; set; }
    }
}
