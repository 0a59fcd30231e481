using System.Collections.Generic;
using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Reads the standard categories from the replica.
    /// </summary>
    public class JCMStandardCategorySQLRepository : ReplicaRepository, IJCMStandardCategorySQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public JCMStandardCategorySQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <inheritdoc/>
        public List<JCM_MASTER__STANDARD_CATEGORY_Thin> GetList()
        {
            return Read<JCM_MASTER__STANDARD_CATEGORY_Thin>(c => true);
        }
    }
}
