using System.Collections.Generic;
using System.Threading.Tasks;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Reads the ARCustomerList rows of the company (ARM_MASTER_CUSTOMER).
    /// </summary>
    public class ARCustomerListRepository : PervasiveRepository<ARCustomerList, string>, IARCustomerListRepository
    {
        /// <summary>The columns of the table.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(ARCustomerList), "ARM_MASTER_CUSTOMER")
            .Key("CCUST", "Customer")
            .Column("CNAME", "Name");

        /// <summary>Reads the company's data folder.</summary>
        public ARCustomerListRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>Every row of the list.</summary>
        public Task<IEnumerable<ARCustomerList>> GetAllARCustomerList()
        {
            return Task.FromResult(GetAll());
        }
    }
}
