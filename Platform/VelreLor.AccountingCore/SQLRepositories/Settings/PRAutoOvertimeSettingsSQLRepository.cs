using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The settings view PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW, the replica of the settings record of table PRS_SYSTEM_AUTO_OVERTIME_SETTINGS.
    /// </summary>
    public class PRAutoOvertimeSettingsSQLRepository : ReplicaRepository, IPRAutoOvertimeSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public PRAutoOvertimeSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The settings record (null when the company has none).</summary>
        public PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW GetSettings()
        {
            return Read<PRS_SYSTEM__AUTO_OVERTIME_SETTINGS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
