using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AB Group Member record, with the fields the services use.
    /// </summary>
    public class ABGroupMember : EntityBase<ABGroupMemberKey>
    {
        /// <summary>Gets or sets the contact id.</summary>
        public string Contact_ID { get; set; }

        /// <summary>Gets or sets the contact name.</summary>
        public string Contact_Name { get; set; }

        /// <summary>Gets or sets the group contact id.</summary>
        public string Group_Contact_ID { get; set; }

        /// <summary>Gets or sets the type.</summary>
        public short Type { get; set; }
    }
}
