using System;
using System.Data;
using System.Linq;
using Sage.Business.ELNETIA;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Sage.Formatting;

namespace VelreLor.AccountingCore.Services
{
    /// <summary>
    /// Formats and unformats the masked columns of the host's company with the company's masks
    /// (<see cref="FormattingService"/>), and gives the sections of a field code's mask.
    /// </summary>
    public class CompanyFormattingService : IFormattingService
    {
        private readonly string _folder;
        private readonly FormattingService _formatting;

        /// <summary>Formats with the masks of the host's data folder.</summary>
        public CompanyFormattingService(IVirtualDataFolder dataFolder)
        {
            _folder = dataFolder.Folder;
            _formatting = new FormattingService(new AccountingConnectionInfo(_folder, null, null));
        }

        /// <inheritdoc/>
        public string FormatText(string table, string column, string value)
        {
            return _formatting.FormatText(table, column, value);
        }

        /// <inheritdoc/>
        public string UnformatText(string table, string column, string value)
        {
            return _formatting.UnformatText(table, column, value);
        }

        /// <inheritdoc/>
        public int GetSectionCount(string table, string column)
        {
            return _formatting.GetSectionCount(table, column);
        }

        /// <summary>The length of a section (from 1) of a field code's mask; 0 past the last section.</summary>
        public int GetSectionLength(int fieldCode, int section)
        {
            DataRow row = GetSectionsForFieldCode(fieldCode, section).Rows.Cast<DataRow>().FirstOrDefault();
            return row == null ? 0 : Convert.ToInt32(row["CSLEN"]);
        }

        /// <summary>The row of a section of a field code's mask (FLDCODE, SECTION, CNDESC, ...), in a table of its own.</summary>
        public DataTable GetSectionsForFieldCode(int fieldCode, int section)
        {
            DataTable sections = CompanyStore.Open(_folder).GetTable("CTL_TS_SECTIONS", false);
            DataTable result = sections == null ? Schema.CreateTable("CTL_TS_SECTIONS") : sections.Clone();
            if (sections != null)
            {
                foreach (DataRow row in sections.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted
                    && Convert.ToInt32(r["FLDCODE"]) == fieldCode && Convert.ToInt32(r["SECTION"]) == section))
                {
                    result.ImportRow(row);
                }
            }

            return result;
        }
    }
}
