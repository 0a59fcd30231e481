using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The pay ids of table PRS_SYSTEM_PAY.
    /// </summary>
    public class PRSPayRepository : PervasiveRepository<PRSPay, PRSPayKey>, IPRSPayRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(PRSPay), "PRS_SYSTEM_PAY")
            .Key("PPAYID", "Pay_ID")
            .Column("PPAYID", "PrimaryKey.Pay_ID")
            .Column("PDESC", "Description")
            .Column("PCAT", "JC_Category")
            .Column("PTYPE", "Pay_Type")
            .Column("PSAL", "Salary");

        /// <summary>Opens the table in the host's data folder.</summary>
        public PRSPayRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Every pay id.</summary>
        public IEnumerable<PRSPay> GetList()
        {
            return GetAll();
        }

        /// <summary>The first pay ids.</summary>
        public IEnumerable<PRSPay> GetList(int take)
        {
            return GetAll().Take(take).ToList();
        }

        /// <summary>The pay ids to choose from (every one).</summary>
        public IEnumerable<PRSPay> GetPayIDSelectList(bool includeExtra)
        {
            return GetAll();
        }
    }
}
