using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Transmittal Full record, with the fields the services use.
    /// </summary>
    public class PJTransmittalFull
    {
        /// <summary>Gets or sets the cc contacts.</summary>
        public IEnumerable<PJContact> CCContacts { get; set; }

        /// <summary>Gets or sets the pj transmittal.</summary>
        public PJTransmittal PJTransmittal { get; set; }

        /// <summary>Gets or sets the pj transmittal custom fields.</summary>
        public CustomFields PJTransmittalCustomFields { get; set; }

        /// <summary>Gets or sets the pj transmittal item list.</summary>
        public List<PJTransmittalItem> PJTransmittalItemList { get; set; }

        /// <summary>Gets or sets the to contacts.</summary>
        public IEnumerable<PJContact> ToContacts { get; set; }
    }
}
