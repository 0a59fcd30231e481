/*
 * Reads one transmittal's items directly from table rows instead of through a repository base:
 * GetByIndex picks the rows whose TIID matches, orders them by item number and converts each
 * needed column into a PJTransmittalItem through ColumnMap.ConvertValue. It only reads; nothing is
 * written.
 */
using System.Collections.Generic;
using System.Linq;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The items of the transmittals, table PJD_DOCUMENT_TRANSMITTAL_ITEM (a transmittal's index, then the item's number).
    /// </summary>
    public class PJTransmittalItemRepository : IPJTransmittalItemRepository
    {
        private readonly PervasiveTable _table;

        /// <summary>Opens the table in the host's data folder.</summary>
        public PJTransmittalItemRepository(IVirtualDataFolder dataFolder)
        {
            _table = new PervasiveTable(dataFolder.Folder, "PJD_DOCUMENT_TRANSMITTAL_ITEM", "TIID", "TITMNUM");
        }

        /// <summary>The items of a transmittal, in item order.</summary>
        public List<PJTransmittalItem> GetByIndex(double transmittalIndex)
        {
            // Item numbers are converted to double before ordering, so 2 sorts before 10. A
            // transmittal index with no rows gives an empty list, not null.
            return _table.Rows().Where(r => PervasiveTable.SameValue(r["TIID"], transmittalIndex)).OrderBy(r => ColumnMap.ConvertValue(r["TITMNUM"], typeof(double)))
                .Select(r => new PJTransmittalItem
                {
                    Copies = (int)ColumnMap.ConvertValue(r["TICOPY"], typeof(int)),
                    Date = (System.DateTime)ColumnMap.ConvertValue(r["TIDATE"], typeof(System.DateTime)),
                    Description = (string)ColumnMap.ConvertValue(r["TIDESC"], typeof(string)),
                    DocumentType = (string)ColumnMap.ConvertValue(r["TDOCTPE"], typeof(string)),
                    Number = (string)ColumnMap.ConvertValue(r["TITMID"], typeof(string)),
                    PrintedwithTransmittal = (bool)ColumnMap.ConvertValue(r["TIPRINT"], typeof(bool)),
                }).ToList();
        }
    }
}
