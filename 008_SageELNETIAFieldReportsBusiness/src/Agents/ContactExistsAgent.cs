/*
 * Checks, when the agent activates, that contact GUIDs in flagged columns of new or edited rows
 * refer to an existing ABContact entity. OnActivate gets the flagged columns from
 * GetContactGuidColumns and walks every row and column. For each value that needs checking it
 * calls DoesContactExist, which queries the entity service set up at the start of OnActivate. The
 * first missing contact aborts the pass with a RulesValidationException that names the column's
 * caption in lower case. _foundContacts is shared by the two methods and emptied when the pass
 * ends.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using Sage.Business.AOF;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    /// Contacts carry a subcontractor GUID rather than a contact number.
    /// This is a more robust method of establishing the connection.
    /// When the user saves the field report, this Agent will check the GUID 
    /// to see if a corresponding contact actually exists.
    /// </summary>
    public class ContactExistsAgent : EntityRulesAgent
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactExistsAgent"/> class.
        /// </summary>
        public ContactExistsAgent() { }

        #endregion

        /// <summary>
        /// Called when initializing the agent.
        /// </summary>
        protected override void OnActivate()
                {
                        {
                            // The entity service must be created before the loop, because
                            // DoesContactExist uses it for every lookup.
                            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
                            _entityService = EntityServiceFactory.Create(session);

                            // If no column is flagged, the loop below makes no lookups and the
                            // save passes.
                            List<DataColumn> guidColumns = GetContactGuidColumns();

                            try
                            {
                        foreach (DataRow row in base.dataTable.Rows)
                                {
                                    // exists starts true, so unchanged rows and untouched columns
                                    // pass without a query.
                                    bool exists = true;

                                    foreach (DataColumn column in guidColumns)
                                    {
                                        // New rows are checked in every flagged column. Modified
                                        // rows are checked only where the current value differs
                                        // from the original: an edit from GUID A to B triggers a
                                        // lookup, but an edit elsewhere in the row does not.
                                        // Deleted and unchanged rows are never checked.
                                        if (DataRowState.Added == row.RowState)
                                        {
                                            exists = DoesContactExist(row[column.ColumnName].ToString());
                                        }
                                        else if (DataRowState.Modified == row.RowState
                                            && !row[column.ColumnName].Equals(row[column.ColumnName, DataRowVersion.Original]))
                                        {
                                            exists = DoesContactExist(row[column.ColumnName].ToString());
                                        }

                                        // Validation stops at the first missing contact, so later
                                        // columns and rows are not examined.
                                        if (!exists)
                                    {
                                        throw new RulesValidationException(
                                            string.Format(Resources.ContactDoesNotExist, column.Caption.ToLower()));
                                    }
                                }
                            }
                        }
                        finally
                        {
                    // Running in finally empties _foundContacts whether the pass succeeds or
                    // throws, so no entries carry into a later activation.
                    _foundContacts.Clear();
                        }
                }
        }

        private bool DoesContactExist(string guid)
        {
            bool found = true;

            // An empty value, including a DBNull cell after ToString, counts as found without a
            // query. A value already held in _foundContacts also skips the query.
            if (0 < guid.Length && !_foundContacts.Contains(guid))
            {
            Hashtable parms = new Hashtable();
            parms.Add("@ID", guid);

            // Reads the ABContact entity through the GetContactByID operation within the agent's
            // working set, with the GUID bound to @ID.
            DataSet ds = _entityService.GetEntity(
                    ABContactEntityName, ABOperationSetContactByIdName, parms, base.workingSet);

            // An empty first table means no contact has that GUID.
            if (ds.Tables[0].Rows.Count == 0)
                {
                    found = false;
                }
                else
                {
                // The CTNAME value of the first returned row is what gets recorded in
                // _foundContacts.
                _foundContacts.Add(ds.Tables[0].Rows[0]["CTNAME"].ToString());
            }
            }

            return found;
        }

        private List<DataColumn> GetContactGuidColumns()
        {
            List<DataColumn> contactGuidColumns = new List<DataColumn>();

            foreach (DataColumn column in base.dataTable.Columns)
            {
                // Only columns that carry the ContactKeyColumn extended property are treated as
                // contact GUID columns.
                if (column.ExtendedProperties.ContainsKey(Resources.ContactKeyColumn))
                {
                    contactGuidColumns.Add(column);
                }
            }

            return contactGuidColumns;
        }

        #region Fields

        /// <summary>
        /// State shared between OnActivate and DoesContactExist for the length of one validation
        /// pass.
        /// </summary>
        private List<string> _foundContacts = new List<string>();

        private string _metaDataTableName;
        private IEntityService _entityService;
        private const string ABContactEntityName = "ABContact";
        private const string ABOperationSetContactByIdName = "GetContactByID";

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the table name for retrieving the meta data.
        /// </summary>
        [Category("Agent properties")]
        [Description("The table name for retrieving meta data.")]
        public string MetaDataTableName
        {
            get
            {
                return this._metaDataTableName;
            }
            set
            {
                this._metaDataTableName = value;
            }
        }

        #endregion
    }
}
