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

        /// <summary>Gets or sets the approval id.</summary>
        public string ApprovalID { get; set; }

        /// <summary>Gets or sets the approvalidname.</summary>
        public string ApprovalIDName { get; set; }
    }
}
