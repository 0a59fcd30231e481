using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.JC
{
    /// <summary>
    /// The jc category status values the services name.
    /// </summary>
    public enum JCCategoryStatus
    {
        /// <summary>Active.</summary>
        Active = 0,
    }
}
