using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view ARM_MASTER__AR_SETTINGS_VIEW, the replica of the settings record of table ARM_MASTER_AR_SETTINGS.
    /// </summary>
    public class ARSettingsSQLRepository : ReplicaRepository, IARSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public ARSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public ARM_MASTER__AR_SETTINGS_VIEW GetSettings()
        {
            return Read<ARM_MASTER__AR_SETTINGS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
