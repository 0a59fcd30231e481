using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The PJ processing controls of table PJM_MASTER_PROCESSING_CONTROLS: the last JC batch the PJ
    /// module made (SLSTBAT, one row).
    /// </summary>
    public class PJMProcessingControlsRepository : IPJMProcessingControlsRepository
    {
        private readonly PervasiveTable _table;

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJMProcessingControlsRepository(IVirtualDataFolder dataFolder)
        {
            _table = new PervasiveTable(dataFolder.Folder, "PJM_MASTER_PROCESSING_CONTROLS");
        }

        /// <summary>Adds one to the last batch (blank counts as 0), stores it and gives it.</summary>
        public string GetBatchAndIncrement()
        {
            lock (_table)
            {
                List<DataRow> rows = _table.Rows();
                string last = rows.Count == 0 ? string.Empty : Convert.ToString(rows[0]["SLSTBAT"], CultureInfo.InvariantCulture).Trim();
                long number;
                long.TryParse(last, NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
                string batch = (number + 1).ToString(CultureInfo.InvariantCulture);
                var values = new Dictionary<string, object> { { "SLSTBAT", batch } };
                if (rows.Count == 0)
                {
                    _table.Insert(values);
                }
                else
                {
                    _table.Delete(r => true);
                    _table.Insert(values);
                }

                return batch;
            }
        }
    }
}
