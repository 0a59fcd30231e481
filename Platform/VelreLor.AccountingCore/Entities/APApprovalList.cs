using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AP Approval List record, with the fields the services use.
    /// </summary>
    public class APApprovalList
    {
        /// <summary>Gets or sets the approval list code.</summary>
        public string Approval_List { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

    }
}
