using System;
using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the payroll employees from the replica.
    /// </summary>
    public class PREmployeeSQLRepository : ReplicaRepository, IPREmployeeSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PREmployeeSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>
        /// The employees not terminated (no termination date, or rehired since) whose id or name holds the
        /// search text (every one when it is blank), by id.
        /// </summary>
        public IEnumerable<PRM_MASTER__EMPLOYEE_Thin> GetListExcludingTerminatedEmployeesWithSearch(string search)
        {
            return Read<PRM_MASTER__EMPLOYEE_Thin>(e =>
                    (e.Termination_Date == null || (e.Rehire_Date != null && e.Rehire_Date >= e.Termination_Date))
                    && (string.IsNullOrWhiteSpace(search) || Holds(e.Employee, search) || Holds(e.Employee_Name, search)))
                .OrderBy(e => e.Employee).ToList();
        }

        private static bool Holds(string text, string search)
        {
            return text != null && text.IndexOf(search.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
