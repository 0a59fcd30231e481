using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the equipment list from the replica.
    /// </summary>
    public class EQEquipmentListSQLRepository : ReplicaRepository, IEQEquipmentListSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public EQEquipmentListSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>Every piece of equipment, by its code.</summary>
        public IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> GetList()
        {
            return Read<EQM_MASTER__EQUIPMENT_FORLIST>(e => true).OrderBy(e => e.Equipment).ToList();
        }
    }
}
