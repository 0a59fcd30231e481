using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW, the replica of the settings record of table PRS_SYSTEM_JC_ENTRY_SETTINGS.
    /// </summary>
    public class PRJCEntrySettingsSQLRepository : ReplicaRepository, IPRJCEntrySettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PRJCEntrySettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW GetSettings()
        {
            return Read<PRS_SYSTEM__JC_ENTRY_SETTINGS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
