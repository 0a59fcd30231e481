using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The AB Contact Full record, with the fields the services use.
    /// </summary>
    public class ABContactFull
    {
        /// <summary>Gets or sets the ab company.</summary>
        public ABCompany ABCompany { get; set; }

        /// <summary>Gets or sets the ab company person address.</summary>
        public IEnumerable<ABCompanyPersonAddress> ABCompanyPersonAddress { get; set; }

        /// <summary>Gets or sets the ab company trade list.</summary>
        public IEnumerable<ABCompanyTrade> ABCompanyTradeList { get; set; }

        /// <summary>Gets or sets the ab contact.</summary>
        public ABContact ABContact { get; set; }

        /// <summary>Gets or sets the ab person.</summary>
        public ABPerson ABPerson { get; set; }
    }
}
