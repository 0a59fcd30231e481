using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view CNS_SETTINGS__CN_SETTINGS_VIEW, the replica of the settings record of table CNS_SETTINGS_CN_SETTINGS.
    /// </summary>
    public class CNSettingsSQLRepository : ReplicaRepository, ICNSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public CNSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public CNS_SETTINGS__CN_SETTINGS_VIEW GetSettings()
        {
            return Read<CNS_SETTINGS__CN_SETTINGS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
