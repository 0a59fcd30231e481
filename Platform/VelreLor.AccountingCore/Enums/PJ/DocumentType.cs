using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The document type values the services name, as stored (DDTYPE; a field report is 14).
    /// </summary>
    public enum DocumentType
    {
        /// <summary>Field Report.</summary>
        FieldReport = 14,
    }
}
