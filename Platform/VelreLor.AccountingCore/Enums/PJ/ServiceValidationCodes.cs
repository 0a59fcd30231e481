using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The service validation codes values the services name.
    /// </summary>
    public enum ServiceValidationCodes
    {
        /// <summary>Required Data.</summary>
        RequiredData = 0,
    }
}
