using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The change request statuses as 014's PJDCRChangeRequestServiceBase stores them (CESTAT): 1 not issued,
    /// 2 to 4 the company's terms, 5 to 7 the approved statuses (sharing the approved price), 8 denied, 9 voided.
    /// </summary>
    public enum PJChangeRequestStatusEnumType
    {
        /// <summary>Approved.</summary>
        Approved = 7,
        /// <summary>Billed (approved, stored 5).</summary>
        Billed = 5,
        /// <summary>Committed (approved, stored 6).</summary>
        Committed = 6,
        /// <summary>C Orequest (submitted).</summary>
        COrequest = 3,
        /// <summary>Not Issued.</summary>
        NotIssued = 1,
        /// <summary>Potential CO.</summary>
        PotentialCO = 2,
        /// <summary>Verbal Okay.</summary>
        VerbalOkay = 4,
    }
}
