using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;
using Sage.ELNETIA.EstimatingInterface.Resources;

namespace Sage.ELNETIA.EstimatingInterface.Data
{
    /// <summary>
    /// The Job Cost data an estimate import validates against, read from the company of the logon session: the
    /// job's extras, cost codes and categories and the company's standard cost codes and categories. The rows
    /// the validation adds are written back by <see cref="UpdateJCTables"/>.
    /// </summary>
    public class ValidationDataAccessor
    {
        private readonly EstimatingPJAuditLog _auditLog;
        private readonly ValidationDS _data = new ValidationDS();

        /// <summary>Creates the accessor; failures are written to the audit log.</summary>
        public ValidationDataAccessor(EstimatingPJAuditLog auditLog)
        {
            _auditLog = auditLog;
        }

        /// <summary>The job the data is read for.</summary>
        public string JCJobId { get; private set; }

        /// <summary>The job's description.</summary>
        public string JCJobDescription { get; private set; }

        /// <summary>The job's cost account group.</summary>
        public CostAccount JCCostAccount { get; private set; }

        /// <summary>Whether the company uses categories: it has standard categories.</summary>
        public bool UseJCCategory
        {
            get { return _data.JCM_MASTER_STANDARD_CATEGORY.Count > 0; }
        }

        /// <summary>The problems the validation found.</summary>
        public ValidationDS.ValidationErrorDataTable ValidationErrors
        {
            get { return _data.ValidationErrors; }
        }

        /// <summary>The job's extras.</summary>
        public ValidationDS.JCM_MASTER_EXTRADataTable JCExtrasTable
        {
            get { return _data.JCM_MASTER_EXTRA; }
        }

        /// <summary>The job's cost codes.</summary>
        public ValidationDS.JCM_MASTER_COST_CODEDataTable JCCostCodeTable
        {
            get { return _data.JCM_MASTER_COST_CODE; }
        }

        /// <summary>The job's categories.</summary>
        public ValidationDS.JCM_MASTER_CATEGORYDataTable JCCatTable
        {
            get { return _data.JCM_MASTER_CATEGORY; }
        }

        /// <summary>The company's standard cost codes.</summary>
        public ValidationDS.JCM_MASTER_STANDARD_COST_CODEDataTable JCStdCostCodeTable
        {
            get { return _data.JCM_MASTER_STANDARD_COST_CODE; }
        }

        /// <summary>The company's standard categories.</summary>
        public ValidationDS.JCM_MASTER_STANDARD_CATEGORYDataTable JCStdCatTable
        {
            get { return _data.JCM_MASTER_STANDARD_CATEGORY; }
        }

        /// <summary>
        /// Reads the job's extras, cost codes and categories and the standard cost codes and categories; false (with an
        /// audit entry) when a table cannot be read.
        /// </summary>
        public bool LoadJCTables(string jobId, string jobDesc, CostAccount costAccount)
        {
            JCJobId = jobId;
            JCJobDescription = jobDesc;
            JCCostAccount = costAccount;
            foreach (DataTable table in _data.Tables)
            {
                if (table == _data.ValidationErrors)
                {
                    continue;
                }

                try
                {
                    table.Clear();
                    string jobColumn = JobColumn(table);
                    string filter = jobColumn == null ? string.Empty : " " + jobColumn + " = __paramJOB ";
                    DataTable stored = Bridge().ExecuteScan(table.TableName, filter, new Hashtable { { "__paramJOB", jobId } }, new Hashtable(), null, null, LockAction.NONE, string.Empty);
                    foreach (DataRow storedRow in stored.Rows)
                    {
                        DataRow row = table.NewRow();
                        foreach (DataColumn column in table.Columns)
                        {
                            if (stored.Columns.Contains(column.ColumnName) && !(storedRow[column.ColumnName] is DBNull))
                            {
                                row[column] = storedRow[column.ColumnName];
                            }
                        }

                        table.Rows.Add(row);
                    }

                    table.AcceptChanges();
                }
                catch (Exception ex)
                {
                    _auditLog.AddAuditEntry(string.Format(CultureInfo.CurrentCulture, Strings.AuditFailedToLoadTables, table.TableName) + " " + ex.Message);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the extras, cost codes and categories added to the job in one transaction; false (with an audit entry)
        /// when that fails.
        /// </summary>
        public bool UpdateJCTables()
        {
            DataBridge bridge = Bridge();
            bridge.Store.BeginTransaction();
            bool committed = false;
            try
            {
                foreach (DataTable table in new DataTable[] { JCExtrasTable, JCCostCodeTable, JCCatTable })
                {
                    foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added))
                    {
                        Hashtable values = new Hashtable();
                        foreach (DataColumn column in table.Columns)
                        {
                            values[column.ColumnName] = row[column];
                        }

                        int recordsAffected;
                        bridge.ExecuteNonQuery(table.TableName, string.Empty, new Hashtable(), values, QueryType.Insert, null, out recordsAffected);
                    }
                }

                bridge.Store.EndTransaction(true);
                committed = true;
                _data.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                _auditLog.AddAuditEntry("UpdateJCTables - " + ex.Message);
                return false;
            }
            finally
            {
                if (!committed)
                {
                    bridge.Store.EndTransaction(false);
                }
            }
        }

        /// <summary>Whether the job has the extra.</summary>
        public bool ExtraExists(string extra)
        {
            return JCExtrasTable.Rows.Cast<ValidationDS.JCM_MASTER_EXTRARow>().Any(r => Same(r.EXTRA, extra));
        }

        /// <summary>Whether the job has the cost code under the extra.</summary>
        public bool CostCodeExists(string extra, string phase)
        {
            return JCCostCodeTable.Rows.Cast<ValidationDS.JCM_MASTER_COST_CODERow>().Any(r => Same(r.PEXTRA, extra) && Same(r.PHASE, phase));
        }

        /// <summary>Whether the job has the category under the extra and cost code.</summary>
        public bool CategoryExists(string extra, string phase, string category)
        {
            return FindCategory(extra, phase, category) != null;
        }

        /// <summary>The unit description of the job's category (empty when the job has no such category).</summary>
        public string FindCategoryUnitDescription(string extra, string phase, string category)
        {
            ValidationDS.JCM_MASTER_CATEGORYRow row = FindCategory(extra, phase, category);
            return row == null ? string.Empty : row.CUDESC.Trim();
        }

        /// <summary>Whether the company has the standard cost code.</summary>
        public bool StdCostCodeExists(string phase)
        {
            return FindStdCostCode(phase) != null;
        }

        /// <summary>The standard cost code (null when there is none).</summary>
        public ValidationDS.JCM_MASTER_STANDARD_COST_CODERow FindStdCostCode(string phase)
        {
            return JCStdCostCodeTable.Rows.Cast<ValidationDS.JCM_MASTER_STANDARD_COST_CODERow>().FirstOrDefault(r => Same(r.SPHASE, phase));
        }

        /// <summary>Whether the company has the standard category.</summary>
        public bool StdCategoryExists(string category)
        {
            return FindStdCategory(category) != null;
        }

        /// <summary>The standard category (null when there is none).</summary>
        public ValidationDS.JCM_MASTER_STANDARD_CATEGORYRow FindStdCategory(string category)
        {
            return JCStdCatTable.Rows.Cast<ValidationDS.JCM_MASTER_STANDARD_CATEGORYRow>().FirstOrDefault(r => Same(r.SCAT, category));
        }

        private ValidationDS.JCM_MASTER_CATEGORYRow FindCategory(string extra, string phase, string category)
        {
            return JCCatTable.Rows.Cast<ValidationDS.JCM_MASTER_CATEGORYRow>().FirstOrDefault(r => Same(r.CEXTRA, extra) && Same(r.CPHASE, phase) && Same(r.CAT, category));
        }

        private static string JobColumn(DataTable table)
        {
            return table.Columns.Contains("XJOB") ? "XJOB" : table.Columns.Contains("PJOB") ? "PJOB" : table.Columns.Contains("CJOB") ? "CJOB" : null;
        }

        private static bool Same(string stored, string value)
        {
            return string.Equals((stored ?? string.Empty).Trim(), (value ?? string.Empty).Trim(), StringComparison.Ordinal);
        }

        private static DataBridge Bridge()
        {
            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            return new DataBridge(session.CompanyDataFolder, session);
        }
    }
}
