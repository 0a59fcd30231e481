using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJ Contact record, with the fields the services use.
    /// </summary>
    public class PJContact
    {
        /// <summary>Gets or sets the ab contact.</summary>
        public ABContact ABContact { get; set; }

        /// <summary>Gets or sets the pj document contact.</summary>
        public PJDocumentContact PJDocumentContact { get; set; }
    }
}
