// Stand-in for the PR business layer COM servers (PRBusinessLayer) and the transaction manager interfaces
// (TSTRANSMGRINTERFACESLib): a PR transaction manager opens a batch in the PR batch file (PRX_BATCH_HEADER in
// batch.prx) and writes each time transaction into the PR transaction file (PRT_NEW_TIME in new.prt), after
// checking the employee (PRM_MASTER_EMPLOYEE), the pay ID (PRS_SYSTEM_PAY) and, when JC is among the open
// files, the job (JCM_MASTER_JOB), in the files the data file manager opened.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Interop.tsComUtils;
using Interop.tsDataFileManager;
using Interop.TSTRANSMGRINTERFACESLib;
using Sage.Data.ELNETIA.Provider;

namespace Interop.PRBusinessLayer
{
    /// <summary>One PR time transaction.</summary>
    public interface IPRTransactionData
    {
        /// <summary>The employee.</summary>
        string Employee { get; set; }

        /// <summary>The pay period's first day (optional).</summary>
        DateTime PeriodBeginDate { get; set; }

        /// <summary>The pay period's last day.</summary>
        DateTime PeriodEndDate { get; set; }

        /// <summary>The check sequence.</summary>
        int CheckSequence { get; set; }

        /// <summary>The unformatted job.</summary>
        string Job { get; set; }

        /// <summary>The unformatted extra.</summary>
        string Extra { get; set; }

        /// <summary>The unformatted cost code.</summary>
        string CostCode { get; set; }

        /// <summary>The category.</summary>
        string Category { get; set; }

        /// <summary>The day worked (optional).</summary>
        DateTime Date { get; set; }

        /// <summary>The pay ID.</summary>
        string PayID { get; set; }

        /// <summary>The units (hours).</summary>
        double Units { get; set; }
    }

    /// <summary>The PR time transaction data.</summary>
    public class PRTransactionDataClass : IPRTransactionData
    {
        /// <inheritdoc/>
        public string Employee { get; set; }

        /// <inheritdoc/>
        public DateTime PeriodBeginDate { get; set; }

        /// <inheritdoc/>
        public DateTime PeriodEndDate { get; set; }

        /// <inheritdoc/>
        public int CheckSequence { get; set; }

        /// <inheritdoc/>
        public string Job { get; set; }

        /// <inheritdoc/>
        public string Extra { get; set; }

        /// <inheritdoc/>
        public string CostCode { get; set; }

        /// <inheritdoc/>
        public string Category { get; set; }

        /// <inheritdoc/>
        public DateTime Date { get; set; }

        /// <inheritdoc/>
        public string PayID { get; set; }

        /// <inheritdoc/>
        public double Units { get; set; }
    }

    /// <summary>The PR transaction manager: writes PR time transactions in batches.</summary>
    public class PRTransactionManagerClass : ITransactionManager, IRequireDataFileManager
    {
        private DataFileManagerClass _files;
        private bool _reserved;
        private string _source;
        private string _batch;
        private uint _sequence;

        /// <inheritdoc/>
        public void SetDataFileManager(DataFileManager manager)
        {
            _files = (DataFileManagerClass)manager;
        }

        /// <inheritdoc/>
        public void ReserveResources()
        {
            if (_files == null || new[] { "PRM", "PRS", "PRT", "PRX" }.Any(f => _files.GetOpenFile(f) == null))
            {
                throw new COMException("The PR data files are not open.");
            }

            _reserved = true;
        }

        /// <inheritdoc/>
        public void ReleaseResources()
        {
            _reserved = false;
        }

        /// <inheritdoc/>
        public void OpenBatch(string source, string batch, string description)
        {
            if (!_reserved)
            {
                throw new COMException("The PR resources are not reserved.");
            }

            DataTable headers = Table("PRX", "PRX_BATCH_HEADER");
            headers.Rows.Add(source, batch, description, DateTime.Now, false, 0u);
            Save(headers, "PRX");
            _source = source;
            _batch = batch;
            _sequence = 0;
        }

        /// <inheritdoc/>
        public void ProcessTransaction(object transaction, out StringCollection messages)
        {
            messages = new StringCollectionClass();
            IPRTransactionData data = (IPRTransactionData)transaction;
            if (_batch == null)
            {
                throw new COMException("No PR batch is open.");
            }

            if (Find("PRM", "PRM_MASTER_EMPLOYEE", "EMPID", data.Employee) == null)
            {
                throw new COMException("Employee " + data.Employee + " does not exist in PR.");
            }

            if (Find("PRS", "PRS_SYSTEM_PAY", "PPAYID", data.PayID) == null)
            {
                throw new COMException("Pay ID " + data.PayID + " does not exist in PR.");
            }

            if (_files.GetOpenFile("JCM") != null && !string.IsNullOrEmpty(data.Job) && Find("JCM", "JCM_MASTER_JOB", "JOB", data.Job) == null)
            {
                throw new COMException("Job " + data.Job + " does not exist in JC.");
            }

            DataTable time = Table("PRT", "PRT_NEW_TIME");
            DataRow row = time.NewRow();
            row["TSOURCE"] = _source;
            row["TBATCH"] = _batch;
            row["TSEQ"] = ++_sequence;
            row["TEMPID"] = data.Employee;
            row["TPAYID"] = data.PayID;
            row["TPBEGIN"] = data.PeriodBeginDate == DateTime.MinValue ? (object)DBNull.Value : data.PeriodBeginDate;
            row["TPEND"] = data.PeriodEndDate;
            row["TCHKSEQ"] = data.CheckSequence;
            row["TJOB"] = data.Job;
            row["TEXTRA"] = data.Extra;
            row["TPHASE"] = data.CostCode;
            row["TCAT"] = data.Category;
            row["TDATE"] = data.Date == DateTime.MinValue ? (object)DBNull.Value : data.Date;
            row["TUNITS"] = data.Units;
            time.Rows.Add(row);
            Save(time, "PRT");
        }

        /// <inheritdoc/>
        public void CloseBatch()
        {
            if (_batch == null)
            {
                return;
            }

            DataTable headers = Table("PRX", "PRX_BATCH_HEADER");
            foreach (DataRow header in headers.Rows)
            {
                if (Convert.ToString(header["XSOURCE"]) == _source && Convert.ToString(header["XBATCH"]) == _batch)
                {
                    header["XCLOSED"] = true;
                    header["XCOUNT"] = _sequence;
                }
            }

            Save(headers, "PRX");
            _batch = null;
        }

        private CompanyStore StoreOf(string abbreviation)
        {
            return CompanyStore.Open(Path.GetDirectoryName(_files.GetOpenFile(abbreviation)));
        }

        private DataTable Table(string abbreviation, string tableName)
        {
            return StoreOf(abbreviation).GetTable(tableName, true);
        }

        private void Save(DataTable table, string abbreviation)
        {
            StoreOf(abbreviation).Save(table);
        }

        private DataRow Find(string abbreviation, string tableName, string column, string value)
        {
            DataTable table = StoreOf(abbreviation).GetTable(tableName, false);
            return table == null ? null : table.Rows.Cast<DataRow>().FirstOrDefault(r => string.Equals(Convert.ToString(r[column]).Trim(), (value ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }
}

namespace Interop.TSTRANSMGRINTERFACESLib
{
    /// <summary>A transaction manager of the suite.</summary>
    public interface ITransactionManager
    {
        /// <summary>Locks the resources the transactions need.</summary>
        void ReserveResources();

        /// <summary>Releases the reserved resources.</summary>
        void ReleaseResources();

        /// <summary>Opens a batch of a source.</summary>
        void OpenBatch(string source, string batch, string description);

        /// <summary>Closes the open batch.</summary>
        void CloseBatch();

        /// <summary>Writes one transaction into the open batch; gives its messages.</summary>
        void ProcessTransaction(object transaction, out StringCollection messages);
    }
}
