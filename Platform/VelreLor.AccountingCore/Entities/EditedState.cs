using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The edited state values the services name.
    /// </summary>
    public enum EditedState
    {
        /// <summary>Clean.</summary>
        Clean = 0,
        /// <summary>Edit State Unchanged.</summary>
        EditStateUnchanged = Clean,
        /// <summary>New.</summary>
        New = 1,
        /// <summary>Added.</summary>
        Added = New,
        /// <summary>Modified.</summary>
        Modified = 2,
    }
}
