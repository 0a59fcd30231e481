using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// PJ Contact record as the services use it.
    /// </summary>
    public class PJContact
    {
        /// <summary>Gets or sets the ab contact.</summary>
        public ABContact ABContact { get; set; }

        /// <summary>Gets or sets the pj document contact.</summary>
        public PJDocumentContact PJDocumentContact { get; set; }
    }
}
