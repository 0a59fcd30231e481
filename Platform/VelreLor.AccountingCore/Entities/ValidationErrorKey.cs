using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The validation error key values the services name.
    /// </summary>
    public enum ValidationErrorKey
    {
        /// <summary>Job Index Field.</summary>
        JobIndexField = 0,
    }
}
