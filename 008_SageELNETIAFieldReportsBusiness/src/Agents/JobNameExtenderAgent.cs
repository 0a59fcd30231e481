/*
 * Adds a readable job name column beside each job key column of the table and keeps it current. At
 * activation it finds the columns whose metadata correspondence code equals JobCorrespondenceCode.
 * It adds a "<column>NAME" text column for each and fills it for every existing row. A
 * ColumnChanged handler then refreshes the name whenever a key changes. Names come from the Jobs
 * entity through a key-to-name dictionary held in the working set, so agents sharing that working
 * set share one cache.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.MetaData;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.Business.ELNETIA;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class JobNameExtenderAgent : EntityRulesAgent
    {
        /// <summary>
        /// Working set key under which the shared job name dictionary is stored.
        /// </summary>
        private const string jobKeyToNameCache = "JobKeyToNameCache";
        private const string JobEntityName = "Jobs";
        private const string PJJobNameById = "GetPJJobByNumber";
        private const int JobCorrespondenceCode = 16;
        private List<DataColumn> _jobKeyColumns = new List<DataColumn>();
        private Dictionary<string, string> _jobKeyToNameCache;
        private MetaDataLoader _loader = new MetaDataLoader();
        private IEntityService _entityService;
        private string _metaDataTableName;

        #region Properties

        /// <summary>
        /// Names the metadata table used to decide which columns hold job keys; it is read once in
        /// AddJobNameColumns during activation.
        /// </summary>
        [Description("The table name for retrieving meta data.")]
        [Category("Agent properties")]
        public string MetaDataTableName
        {
            get { return _metaDataTableName; }
            set { _metaDataTableName = value; }
        }
        #endregion Properties

        protected override void OnActivate()
        {
            // Called before AddJobNameColumns, which reads MetaDataTableName.
            SetParameters(this);

            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            _entityService = EntityServiceFactory.Create(session);

            // The first agent on a working set creates and registers the dictionary; later ones
            // reuse it, so names loaded by one are seen by all.
            if (!workingSet.Contains(jobKeyToNameCache))
            {
                _jobKeyToNameCache = new Dictionary<string, string>();
                workingSet.AddValue(jobKeyToNameCache, _jobKeyToNameCache);
            }
            else
            {
                _jobKeyToNameCache = workingSet.GetValue(jobKeyToNameCache) as Dictionary<string, string>;
            }

            //removing offline key column to resolve offline sync issue
            if (dataTable.Columns.Contains("FRRWID"))
            {
                dataTable.Columns.Remove("FRRWID");
            }


            AddJobNameColumns();

            dataTable.ColumnChanged += new DataColumnChangeEventHandler(_table_ColumnChanged);
        }

        /// <summary>
        /// Looks for the changed column among the job key columns and writes the name for the
        /// proposed key into its NAME column; a DBNull key becomes empty text, which yields an
        /// empty name.
        /// </summary>
        private void _table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            foreach (DataColumn column in _jobKeyColumns)
            {
                if (column.ColumnName == e.Column.ColumnName)
                {
                    // Writing the NAME column raises ColumnChanged again for that column, which
                    // matches no key column and so does nothing.
                    e.Row[string.Format("{0}NAME", column.ColumnName)] = RetrieveJobName(e.ProposedValue.ToString());
                    return;
                }
            }
        }

        private void AddJobNameColumns()
        {
            IDataField dataField = null;
            IMetaDataTable metaDataTable = _loader.GetMetaData(_metaDataTableName, MetaDataLoader.ConnectionType.ClientOffline);
            
            foreach (DataColumn column in dataTable.Columns)
            {
                // The metadata indexer can return null for a column it does not describe; such
                // columns are skipped.
                dataField = metaDataTable[column.ColumnName];

                if ((dataField != null) && (JobCorrespondenceCode == dataField.CorrespondenceCode))
                {
                    _jobKeyColumns.Add(column);
                }
            }

            foreach (DataColumn column in _jobKeyColumns)
            {
                string jobNameColumnName = string.Format("{0}NAME", column.ColumnName);
                // Added with the default string type; the caption is "<key caption> Name".
                dataTable.Columns.Add(jobNameColumnName);
                dataTable.Columns[jobNameColumnName].Caption = string.Format("{0} Name", column.Caption);
            }

            if (0 < _jobKeyColumns.Count)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    foreach (DataColumn column in _jobKeyColumns)
                    {
                        row[string.Format("{0}NAME", column.ColumnName)] = RetrieveJobName(row[column.ColumnName].ToString());
                    }
                    // Accepting keeps the filled names from marking rows as modified.
                    row.AcceptChanges();
                }
            }
        }

        private string RetrieveJobName(string jobKey)
        {
            FormattingService impl = new FormattingService();
            string value = "";

            if (_jobKeyToNameCache.ContainsKey(jobKey))
            {
                value = _jobKeyToNameCache[jobKey];
            }
            else if(0 < jobKey.Length)
            {
                try
                {
                    Hashtable param = new Hashtable();
                    param.Add("@JOBNUM", jobKey);

                    DataSet ds = _entityService.GetEntity(JobEntityName, PJJobNameById, param, this.workingSet);
                    if (ds.Tables[0].Rows.Count == 0)
                    {
                        value = impl.ReplaceDescriptions(Properties.Resources.JobNotFound);
                    }
                    else
                    {
                        value = ds.Tables[0].Rows[0]["JNAME"].ToString();
                    }
                    _jobKeyToNameCache.Add(jobKey, value);
                }
                catch (Exception)
                {
                    // On failure the "could not be loaded" text is returned but not cached, so the
                    // next call for that key queries again.
                    value = impl.ReplaceDescriptions(Properties.Resources.JobCouldNotBeLoaded);
                }
            }
            return value;
        }
    }
}
