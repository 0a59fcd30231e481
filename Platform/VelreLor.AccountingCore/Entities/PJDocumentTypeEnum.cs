using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pj document type enum values the services name, numbered as stored (DDTYPE; a visitor is 21).
    /// </summary>
    public enum PJDocumentTypeEnum
    {
        /// <summary>Visitor.</summary>
        Visitor = 21,
    }
}
