using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The validation error values the services name.
    /// </summary>
    public enum ValidationError
    {
        /// <summary>Change Conflict.</summary>
        ChangeConflict = 0,
        /// <summary>Field Report Finalize Permission.</summary>
        FieldReportFinalizePermission = 1,
        /// <summary>Invalid Field.</summary>
        InvalidField = 2,
        /// <summary>Invalid Minimum Value.</summary>
        InvalidMinimumValue = 3,
        /// <summary>Property Match Failure.</summary>
        PropertyMatchFailure = 4,
        /// <summary>Record Not Found.</summary>
        RecordNotFound = 5,
    }
}
