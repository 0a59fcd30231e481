using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Key of a AB Group Member record.
    /// </summary>
    public class ABGroupMemberKey
    {
        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }

        /// <summary>Gets or sets the group contact id.</summary>
        public string Group_Contact_ID { get; set; }
    }
}
