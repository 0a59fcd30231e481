using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the payroll pay IDs from the replica.
    /// </summary>
    public class PRPayIDSQLRepository : ReplicaRepository, IPRPayIDSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PRPayIDSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>Every pay ID, by id.</summary>
        public IEnumerable<PRS_SYSTEM__PAY_Thin> GetList()
        {
            return Read<PRS_SYSTEM__PAY_Thin>(p => true).OrderBy(p => p.Pay_ID).ToList();
        }

        /// <summary>The pay IDs a field report's time is entered under: the hourly ones (not salary).</summary>
        public IEnumerable<PRS_SYSTEM__PAY_Thin> GetListForFieldReports()
        {
            return GetList().Where(p => p.Salary != true).ToList();
        }
    }
}
