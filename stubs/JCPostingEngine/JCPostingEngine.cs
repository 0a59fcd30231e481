// Stand-in for the JC posting engine (the Job Cost program's entry and posting of JC transactions), over the
// company folder store of the data engine stand-in (Sage.Data.ELNETIA). A batch of transactions is entered
// into the new JCT file the caller names (its tables JCT_<NAME>_BATCH and JCT_<NAME>_TRANSACTION, e.g.
// JCT_NEW_BATCH in new.jct); posting moves a batch's transactions into the current JCT file the caller names
// (JCT_<NAME>_TRANSACTION, e.g. JCT_CURRENT_TRANSACTION in current.jct), sets the percent complete (type 16)
// and adds the production units in place (type 17) on the JC master records, and writes a posting journal
// (a text file in the folder's Journals directory).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Sage.Data.ELNETIA.Provider;

namespace JCPostingEngine
{
    /// <summary>Enters and posts batches of JC transactions in one company folder.</summary>
    public class JCPostingEngine
    {
        /// <summary>Transaction type of a percent complete entry.</summary>
        public const short PercentCompleteType = 16;

        /// <summary>Transaction type of a production units in place entry.</summary>
        public const short UnitsInPlaceType = 17;

        /// <summary>Job status of a closed job.</summary>
        public const short ClosedJobStatus = 3;

        private const string TemplatePrefix = "JCT_NEW_";
        private readonly CompanyStore _store;

        /// <summary>Opens the JCT files of a company folder; a file name without extension gets <c>.jct</c>.</summary>
        public JCPostingEngine(string companyFolder, string newFileName, string currentFileName)
        {
            _store = CompanyStore.Open(companyFolder);
            NewFileName = FileNameOf(newFileName);
            CurrentFileName = FileNameOf(currentFileName);
        }

        /// <summary>The data file that holds the entered (unposted) batches.</summary>
        public string NewFileName { get; }

        /// <summary>The data file that holds the posted transactions.</summary>
        public string CurrentFileName { get; }

        /// <summary>An empty table with the columns of a JC transaction.</summary>
        public static DataTable NewTransactionTable(string tableName)
        {
            DataTable table = Schema.CreateTable(TemplatePrefix + "TRANSACTION");
            table.TableName = tableName;
            return table;
        }

        /// <summary>The status of a JC job, or null when the job is not in JC.</summary>
        public short? GetJobStatus(string job)
        {
            DataRow row = Find("JCM_MASTER_JOB", "JOB", job);
            return row == null ? (short?)null : Convert.ToInt16(row["JSTATUS"]);
        }

        /// <summary>Checks a transaction against the JC master files: null when it can be posted, else the reason.</summary>
        public string CheckTransaction(DataRow transaction)
        {
            string job = Text(transaction, "TJOB");
            string extra = Text(transaction, "TEXTRA");
            string costCode = Text(transaction, "TPHASE");
            string category = Text(transaction, "TCAT");
            if (job.Length == 0)
            {
                return "The transaction has no job.";
            }

            if (GetJobStatus(job) == null)
            {
                return "Job " + job + " does not exist in JC.";
            }

            if (extra.Length > 0 && Find("JCM_MASTER_EXTRA", "XJOB", job, "EXTRA", extra) == null)
            {
                return "Extra " + extra + " does not exist on job " + job + ".";
            }

            if (costCode.Length > 0 && Find("JCM_MASTER_COST_CODE", "PJOB", job, "PEXTRA", extra, "PHASE", costCode) == null)
            {
                return "Cost code " + costCode + " does not exist on job " + job + ".";
            }

            if (category.Length > 0 && Find("JCM_MASTER_CATEGORY", "CJOB", job, "CEXTRA", extra, "CPHASE", costCode, "CAT", category) == null)
            {
                return "Category " + category + " does not exist on cost code " + costCode + " of job " + job + ".";
            }

            return null;
        }

        /// <summary>
        /// Enters the transactions as a new batch of the new JCT file (rows whose columns the transaction table
        /// shares are copied) and gives the batch number.
        /// </summary>
        public string EnterBatch(string applicationOfOrigin, string source, string description, DateTime date, DataTable transactions)
        {
            DataTable batches = Table(NewFileName, "BATCH");
            DataTable entries = Table(NewFileName, "TRANSACTION");
            DataTable posted = Table(CurrentFileName, "TRANSACTION");
            int last = batches.Rows.Cast<DataRow>().Select(r => r["BBATCH"])
                .Concat(posted.Rows.Cast<DataRow>().Select(r => r["TBATCH"]))
                .Select(b => { int n; return int.TryParse(Convert.ToString(b), out n) ? n : 0; })
                .DefaultIfEmpty(0).Max();
            string batch = (last + 1).ToString(CultureInfo.InvariantCulture);
            double amount = 0;
            uint sequence = 0;
            foreach (DataRow transaction in transactions.Rows)
            {
                if (transaction.RowState == DataRowState.Deleted)
                {
                    continue;
                }

                DataRow entry = entries.NewRow();
                foreach (DataColumn column in transactions.Columns)
                {
                    if (entries.Columns.Contains(column.ColumnName) && transaction[column] != DBNull.Value)
                    {
                        entry[column.ColumnName] = transaction[column];
                    }
                }

                entry["TAPPORG"] = applicationOfOrigin;
                entry["TBATCH"] = batch;
                entry["TSOURCE"] = source;
                entry["TSEQ"] = ++sequence;
                if (entry["TRANDAT"] == DBNull.Value)
                {
                    entry["TRANDAT"] = date;
                }

                amount += entry["TAMOUNT"] == DBNull.Value ? 0 : Convert.ToDouble(entry["TAMOUNT"]);
                entries.Rows.Add(entry);
            }

            batches.Rows.Add(applicationOfOrigin, batch, source, description, date, sequence, amount);
            _store.Save(entries);
            _store.Save(batches);
            return batch;
        }

        /// <summary>
        /// Posts one entered batch into the current JCT file and writes its journal. False, with the reason in
        /// <paramref name="error"/>, when the batch does not exist or a transaction cannot be posted; then
        /// nothing is posted.
        /// </summary>
        public bool PostBatch(string applicationOfOrigin, string batch, string source, out string journalPath, out string error)
        {
            journalPath = string.Empty;
            DataTable batches = Table(NewFileName, "BATCH");
            DataRow header = batches.Rows.Cast<DataRow>().FirstOrDefault(r => Same(r["BAPPORG"], applicationOfOrigin)
                && Same(r["BBATCH"], batch) && Same(r["BSOURCE"], source));
            if (header == null)
            {
                error = "Batch " + batch + " does not exist.";
                return false;
            }

            DataTable entries = Table(NewFileName, "TRANSACTION");
            List<DataRow> rows = entries.Rows.Cast<DataRow>().Where(r => Same(r["TAPPORG"], applicationOfOrigin)
                && Same(r["TBATCH"], batch) && Same(r["TSOURCE"], source)).OrderBy(r => Convert.ToUInt32(r["TSEQ"])).ToList();
            string[] problems = rows.Select(CheckTransaction).Where(p => p != null).ToArray();
            if (problems.Length > 0)
            {
                error = string.Join(Environment.NewLine, problems);
                return false;
            }

            DataTable posted = Table(CurrentFileName, "TRANSACTION");
            DateTime now = DateTime.Now;
            _store.BeginTransaction();
            bool commit = false;
            try
            {
                foreach (DataRow row in rows)
                {
                    DataRow copy = posted.NewRow();
                    copy.ItemArray = row.ItemArray;
                    copy["TPOSTED"] = now;
                    posted.Rows.Add(copy);
                    Apply(row);
                    row.Delete();
                }

                header.Delete();
                _store.Save(posted);
                _store.Save(entries);
                _store.Save(batches);
                journalPath = WriteJournal(header, rows, now);
                commit = true;
            }
            finally
            {
                _store.EndTransaction(commit);
            }

            error = string.Empty;
            return true;
        }

        // Type 16 sets the percent complete of the most detailed record named; type 17 adds the units in place
        // of the cost code.
        private void Apply(DataRow row)
        {
            short type = Convert.ToInt16(row["TRANTYP"]);
            string job = Text(row, "TJOB");
            string extra = Text(row, "TEXTRA");
            string costCode = Text(row, "TPHASE");
            string category = Text(row, "TCAT");
            DataRow target;
            if (type == PercentCompleteType)
            {
                string column;
                if (category.Length > 0)
                {
                    target = Find("JCM_MASTER_CATEGORY", "CJOB", job, "CEXTRA", extra, "CPHASE", costCode, "CAT", category);
                    column = "CPCTCP";
                }
                else if (costCode.Length > 0)
                {
                    target = Find("JCM_MASTER_COST_CODE", "PJOB", job, "PEXTRA", extra, "PHASE", costCode);
                    column = "PPCTCP";
                }
                else if (extra.Length > 0)
                {
                    target = Find("JCM_MASTER_EXTRA", "XJOB", job, "EXTRA", extra);
                    column = "XPCTCP";
                }
                else
                {
                    target = Find("JCM_MASTER_JOB", "JOB", job);
                    column = "JPCTCP";
                }

                target[column] = row["TAMOUNT"] == DBNull.Value ? 0 : row["TAMOUNT"];
                _store.Save(target.Table);
            }
            else if (type == UnitsInPlaceType && costCode.Length > 0)
            {
                target = Find("JCM_MASTER_COST_CODE", "PJOB", job, "PEXTRA", extra, "PHASE", costCode);
                double units = target["PPUIPLC"] == DBNull.Value ? 0 : Convert.ToDouble(target["PPUIPLC"]);
                target["PPUIPLC"] = units + (row["TUNITS"] == DBNull.Value ? 0 : Convert.ToDouble(row["TUNITS"]));
                _store.Save(target.Table);
            }
        }

        private string WriteJournal(DataRow header, List<DataRow> rows, DateTime posted)
        {
            string folder = Path.Combine(_store.Folder, "Journals");
            Directory.CreateDirectory(folder);
            string batch = Convert.ToString(header["BBATCH", DataRowVersion.Original]);
            string origin = Convert.ToString(header["BAPPORG", DataRowVersion.Original]);
            string path = Path.Combine(folder, "JC Post " + origin + " " + batch + " " + posted.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture) + ".txt");
            StringBuilder text = new StringBuilder();
            text.AppendLine("JC Posting Journal");
            text.AppendLine("Application of origin: " + origin + "  Batch: " + batch + "  Description: " + header["BDESC", DataRowVersion.Original]);
            text.AppendLine("Posted: " + posted.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "  into " + CurrentFileName);
            text.AppendLine("Seq  Type  Date        Job          Extra   Cost code     Cat    Amount        Units         Description");
            foreach (DataRow row in rows)
            {
                DataRowVersion v = DataRowVersion.Original;
                text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0,-4} {1,-5} {2:yyyy-MM-dd}  {3,-12} {4,-7} {5,-13} {6,-6} {7,-13} {8,-13} {9}",
                    row["TSEQ", v], row["TRANTYP", v], row["TRANDAT", v], row["TJOB", v], row["TEXTRA", v], row["TPHASE", v],
                    row["TCAT", v], row["TAMOUNT", v], row["TUNITS", v], row["TDESC", v]));
            }

            text.AppendLine("Transactions posted: " + rows.Count);
            File.WriteAllText(path, text.ToString());
            return path;
        }

        // The table JCT_<NAME>_<RECORD> of the JCT file name.jct, made with the columns of JCT_NEW_<RECORD>.
        private DataTable Table(string fileName, string record)
        {
            string tableName = Schema.TablePrefixOf(fileName) + record;
            DataTable table = _store.GetTable(tableName, false);
            if (table != null)
            {
                return table;
            }

            _store.CreateFile(fileName);
            DataSet data = _store.GetFile(fileName);
            if (!data.Tables.Contains(tableName))
            {
                DataTable created = Schema.CreateTable(TemplatePrefix + record);
                created.TableName = tableName;
                data.Tables.Add(created);
            }

            return data.Tables[tableName];
        }

        private DataRow Find(string tableName, params string[] columnsAndValues)
        {
            DataTable table = _store.GetTable(tableName, false);
            if (table == null)
            {
                return null;
            }

            return table.Rows.Cast<DataRow>().FirstOrDefault(r => r.RowState != DataRowState.Deleted
                && Enumerable.Range(0, columnsAndValues.Length / 2).All(i => Same(r[columnsAndValues[2 * i]], columnsAndValues[2 * i + 1])));
        }

        private static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]).Trim() : string.Empty;
        }

        private static bool Same(object value, string text)
        {
            return string.Equals(Convert.ToString(value).Trim(), (text ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static string FileNameOf(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException("A JCT file name is needed.");
            }

            return Path.HasExtension(name) ? Path.GetFileName(name) : name + ".jct";
        }
    }
}
