using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The pj change request status enum type values the services name.
    /// </summary>
    public enum PJChangeRequestStatusEnumType
    {
        /// <summary>Approved.</summary>
        Approved = 4,
        /// <summary>Billed.</summary>
        Billed = 1,
        /// <summary>Committed.</summary>
        Committed = 2,
        /// <summary>C Orequest.</summary>
        COrequest = 3,
        /// <summary>Not Issued.</summary>
        NotIssued = 0,
        /// <summary>Potential CO.</summary>
        PotentialCO = 5,
        /// <summary>Verbal Okay.</summary>
        VerbalOkay = 6,
    }
}
