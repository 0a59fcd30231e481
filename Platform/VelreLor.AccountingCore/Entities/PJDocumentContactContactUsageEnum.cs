using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pj document contact contact usage enum values the services name.
    /// </summary>
    public enum PJDocumentContactContactUsageEnum
    {
        /// <summary>Visitor Internal Follow Up.</summary>
        VisitorInternalFollowUp = 0,
        /// <summary>Visitor Person.</summary>
        VisitorPerson = 1,
        /// <summary>Visitor Visiting From.</summary>
        VisitorVisitingFrom = 2,
    }
}
