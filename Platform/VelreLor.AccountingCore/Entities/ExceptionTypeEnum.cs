using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The exception type enum values the services name.
    /// </summary>
    public enum ExceptionTypeEnum
    {
        /// <summary>Object Related Exception.</summary>
        ObjectRelatedException = 0,
        /// <summary>Validation Exception.</summary>
        ValidationException = 1,
    }
}
