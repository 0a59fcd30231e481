using System.Collections.Generic;
using System.Data;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The PJ settings of table PJM_MASTER_SETTINGS (one row): whether commitment items are assigned by
    /// themselves (SACITEM).
    /// </summary>
    public class PJMasterSettingsRepository : IPJMasterSettingsRepository
    {
        private readonly PervasiveTable _table;

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJMasterSettingsRepository(IVirtualDataFolder dataFolder)
        {
            _table = new PervasiveTable(dataFolder.Folder, "PJM_MASTER_SETTINGS");
        }

        /// <summary>The settings, or null when the company has none.</summary>
        public IPJMasterSettings GetSettings()
        {
            List<DataRow> rows = _table.Rows();
            return rows.Count == 0 ? null : new Settings { AutoAssignCommitmentItem = (bool)ColumnMap.ConvertValue(rows[0]["SACITEM"], typeof(bool)) };
        }

        /// <summary>The settings as the services read them.</summary>
        private sealed class Settings : IPJMasterSettings
        {
            public bool AutoAssignCommitmentItem { get; set; }
        }
    }
}
