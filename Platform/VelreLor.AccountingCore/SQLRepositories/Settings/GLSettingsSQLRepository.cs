using System.Linq;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Interfaces.DataConnection;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The GL settings views, over the settings records of tables GLM_MASTER_FISCAL_CONTROLS,
    /// GLM_MASTER_ACCOUNT_FORMAT, GLM_MASTER_DERIVED_FLDS_FS and GLM_MASTER_LEDGER_SETTINGS.
    /// </summary>
    public class GLSettingsSQLRepository : ReplicaRepository, IGLSettingsSQLRepository
    {
        /// <summary>Reads the replica of the connection's database.</summary>
        public GLSettingsSQLRepository(ISQLConnection connection)
            : base(connection)
        {
        }

        /// <summary>The fiscal controls (null when the company has none).</summary>
        public GLM_MASTER__FISCAL_CONTROLS_VIEW GetSettings()
        {
            return Read<GLM_MASTER__FISCAL_CONTROLS_VIEW>(s => true).FirstOrDefault();
        }

        /// <summary>The account format (null when the company has none).</summary>
        public GLM_MASTER__ACCOUNT_FORMAT_VIEW GetAccountFormatSettings()
        {
            return Read<GLM_MASTER__ACCOUNT_FORMAT_VIEW>(s => true).FirstOrDefault();
        }

        /// <summary>The derived financial statement fields (null when the company has none).</summary>
        public GLM_MASTER__DERIVED_FLDS__FS_VIEW GetDerviedFLDSFSSettings()
        {
            return Read<GLM_MASTER__DERIVED_FLDS__FS_VIEW>(s => true).FirstOrDefault();
        }

        /// <summary>The ledger settings (null when the company has none).</summary>
        public GLM_MASTER__LEDGER_SETTINGS_VIEW GetLedgerSettings()
        {
            return Read<GLM_MASTER__LEDGER_SETTINGS_VIEW>(s => true).FirstOrDefault();
        }
    }
}
