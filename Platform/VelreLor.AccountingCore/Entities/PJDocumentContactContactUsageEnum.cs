using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The usages of a visitor's contacts as stored (DCTYPE): visiting company 24, person visited 25, internal follow-up 26.
    /// </summary>
    public enum PJDocumentContactContactUsageEnum
    {
        /// <summary>Visitor Internal Follow Up.</summary>
        VisitorInternalFollowUp = 26,
        /// <summary>Visitor Person.</summary>
        VisitorPerson = 25,
        /// <summary>Visitor Visiting From.</summary>
        VisitorVisitingFrom = 24,
    }
}
