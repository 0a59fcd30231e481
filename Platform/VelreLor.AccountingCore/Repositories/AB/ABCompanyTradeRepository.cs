using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The trades of the Address Book companies, table ABM_MASTER_COMPANY_TRADE.
    /// </summary>
    public class ABCompanyTradeRepository : PervasiveRepository<ABCompanyTrade, string>, IABCompanyTradeRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(ABCompanyTrade), "ABM_MASTER_COMPANY_TRADE")
            .Key("TCCTID", "Company_Contact_ID");

        /// <summary>Opens the table in the host's data folder.</summary>
        public ABCompanyTradeRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The trades of a company.</summary>
        public IEnumerable<ABCompanyTrade> GetByContactID(object contactId)
        {
            return Where(t => PervasiveTable.SameValue(t.Company_Contact_ID, contactId));
        }
    }
}
