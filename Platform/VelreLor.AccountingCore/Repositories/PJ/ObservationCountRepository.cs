using System;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// Counts the observations of one kind (one PJF_FIELDREPORTS_* table) that belong to a field report.
    /// </summary>
    public abstract class ObservationCountRepository : IObservationCountRepository
    {
        private readonly PervasiveTable _table;
        private readonly string _fieldReportColumn;

        /// <summary>Opens the observation table in the host's data folder; its field report index stands in the named column.</summary>
        protected ObservationCountRepository(IVirtualDataFolder dataFolder, string tableName, string fieldReportColumn)
        {
            _table = new PervasiveTable(dataFolder.Folder, tableName);
            _fieldReportColumn = fieldReportColumn;
        }

        /// <summary>The number of the field report's observations.</summary>
        public int GetObservationCount(double fieldReportIndex)
        {
            return _table.Rows().Count(r => PervasiveTable.SameValue(r[_fieldReportColumn], fieldReportIndex));
        }
    }
}
