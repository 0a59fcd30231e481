using System;
using System.Collections.Generic;

namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// The jcm commitment item action values the services name.
    /// </summary>
    public enum JCMCommitmentItemAction
    {
        /// <summary>Link.</summary>
        Link = 0,
        /// <summary>New.</summary>
        New = 1,
        /// <summary>Unlink.</summary>
        Unlink = 2,
    }
}
