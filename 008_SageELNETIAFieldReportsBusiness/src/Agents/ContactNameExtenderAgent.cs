using System;
using System.Data;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Sage.Business.AOF;
using Sage.ELNETIA.FieldReportsBusiness.Properties;
using Sage.Data.ELNETIA;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using System.Runtime.InteropServices;
using System.Text;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    /// This Agent extends the Prepared By field to include the full name and
    /// not just the entity id (ie. ContactNumber). This Agent uses the non AOF
    /// pjComControl control to do this as the present version of the AOF control
    /// does not. When this control is updated to allow us to extend fields the dependancy 
    /// on this control will be removed.
    /// </summary>
    /// <page>
    /// <para>This Agent uses the non AOF pjComControl control to extend the Contact name. 
    /// This Agent is used to extend any Prepared By fields with the corresponding Contacts name.</para>
    /// 
    /// <para>To extend the Prepared By field with the related Contacts name, you need to add a
    /// Prepared By column on the Document Entity Table.</para>
    /// <para>(See Document Entity Table Structure)</para>
    /// <para>The Contacts name is then added to the \<TableName>Name field where tablename
    /// is the name of the new table you have added.</para>
    /// 
    /// <para>The following image shows the Definition section for ContactNameExtenderAgent.</para>
    /// <para>The Definition section can be found in the Entities section of the .caf file.</para>
    /// <para>(See Entities Section)</para>
    /// 
    /// <example>
    /// 	<code lang="XML">
    /// &lt;Definition type="Sage.ELNETIA.FieldReportsBusiness.Agents.ContactNameExtenderAgent" /&gt;
    /// 	</code>
    /// </example>
    /// 
    /// <para>To hook in the Contacts name, you must add the Prepared By and the Contact Name to
    /// the Fields section.</para>
    /// <para>You must also add the PJDocumentContact Entity.</para>
    /// <para>The following image shows the necessary amendments to the Fields section.</para>
    /// <para>(See Fields Section)</para>
    /// 
    /// <para>The following image shows the PJDocumentContact Entity Definition section.</para>
    /// <para>This section defines how the Agent interacts with the PJComControl control.</para>
    /// <para>(See PJDocumentContact Section Definition)</para>
    /// </page>
    public class ContactNameExtenderAgent : EntityRulesAgent
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ContactNameExtenderAgent"/> class.
        /// </summary>
        public ContactNameExtenderAgent() { }

        #endregion

        /// <summary>
        /// Called when initializing the agent.
        /// </summary>
        protected override void OnActivate()
        {
            // The name service and entity service are created before AddContactColumns, which uses
            // the name service to fill the name column.
            _contactNameRetriever = new ContactNameRetrievalService();

            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            _entityService = EntityServiceFactory.Create(session);

            AddContactColumns();
            // The handler is attached after the initial fill, so the name writes made while
            // loading do not re-enter it.
            base.dataTable.ColumnChanged += new DataColumnChangeEventHandler(_table_ColumnChanged);
        }

        #region COM Interop

        #region Imports

        /// <summary>
        /// This COM server is part of the Project Management engine and cannot be modified 
        /// as part of the product being developed. Instead it is used by the Field Reports 
        /// Agent to provide extended functionality.
        /// </summary>
        ///
        [DllImport(m_pjComServerDllName)]
        public static extern int InitFieldReportDocContactSearch();

        /// <summary>
        /// The I1 marshalling makes the native function return a one-byte boolean instead of the
        /// default four-byte Win32 BOOL.
        /// </summary>
        [DllImport(m_pjComServerDllName)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool GetFieldReportDocContact(int fileNum, bool firstCall, 
            StringBuilder outDID, StringBuilder outDCID);

        #region Constants

        private const string m_pjComServerDllName = "pjComServer.dll";
        #endregion

        #endregion

        #endregion

        #region Private Members

        private ContactNameRetrievalService _contactNameRetriever;
        private IEntityService _entityService;

        private string _metaDataTableName;

        #endregion

        #region Private Methods

        private void _table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Only changes to Prepared By refresh its companion "<PreparedBy>NAME" column, which
            // is filled from the proposed value before the change is committed.
            if (Constants.FieldReport.PreparedBy == e.Column.ColumnName)
            {
                e.Row[string.Format("{0}NAME", Constants.FieldReport.PreparedBy)] =
                    _contactNameRetriever.RetrieveContactName(e.ProposedValue.ToString());
            }
        }

        private void AddContactColumns()
        {
            // Prepared By and its name column do not come from the entity's own data; this agent
            // adds them to the table at activation.
            base.dataTable.Columns.Add(Constants.FieldReport.PreparedBy);
            base.dataTable.Columns[Constants.FieldReport.PreparedBy].Caption = "Prepared By";
            string preparedByAlphaColumnName = string.Format("{0}NAME", Constants.FieldReport.PreparedBy);
            base.dataTable.Columns.Add(preparedByAlphaColumnName);
            base.dataTable.Columns[preparedByAlphaColumnName].Caption = base.dataTable.Columns[Constants.FieldReport.PreparedBy].Caption;

            DataTable dvPJDocumentContact = new DataTable();
            dvPJDocumentContact.Columns.Add(Constants.PJDocumentContact.DocumentIndex, System.Type.GetType("System.String"));
            dvPJDocumentContact.Columns.Add(Constants.PJDocumentContact.ContactId, System.Type.GetType("System.String"));

            ELNETIASession cres = ELNETIASessionFactory.GetELNETIASession();
            FileOpenerUtility foU = new FileOpenerUtility(cres.CompanyDataFolder, cres.UserName, cres.Password);
            // A file number of 0 or less means the document file did not open; in that case no
            // contacts are read and no rows get Prepared By values.
            short fileNum = foU.OpenDataFile("Document", "PJD");

            if (0 < fileNum)
            {
                // The buffer capacities (11 and 37) are the sizes the native call writes into; it
                // returns true while it keeps producing another document/contact pair.
                StringBuilder documentId = new StringBuilder(11);
                StringBuilder contactId = new StringBuilder(37);

                bool getContact = GetFieldReportDocContact(fileNum, true, documentId, contactId);
                while (getContact)
                {
                    DataRow dvPJDocumentContactNewRow = dvPJDocumentContact.NewRow();
                    // StringBuilder values are stored in string columns, so they are converted to
                    // their text at this point.
                    dvPJDocumentContactNewRow[Constants.PJDocumentContact.DocumentIndex] = documentId;
                    dvPJDocumentContactNewRow[Constants.PJDocumentContact.ContactId] = contactId;
                    dvPJDocumentContact.Rows.Add(dvPJDocumentContactNewRow);
                    // Passing false continues the same scan; the first call passed true to start
                    // it.
                    getContact = GetFieldReportDocContact(fileNum, false, documentId, contactId);
                }

                // The data file is only closed on the path where it opened.
                foU.CloseDataFile(fileNum);
            }

            foreach (DataRow macRow in base.dataTable.Rows)
            {
                string contactIdField = String.Empty;

                DataRow[] dvReports = dvPJDocumentContact.Select(String.Format("{0} = '{1}'",
                    Constants.PJDocumentContact.DocumentIndex,
                    macRow[Constants.FieldReport.FieldReportId]));

                // A contact is only assigned when exactly one mapping matches the report; no match
                // or several matches leave Prepared By empty.
                if (1 == dvReports.Length)
                {
                    contactIdField = dvReports[0][Constants.PJDocumentContact.ContactId].ToString();
                    macRow[Constants.FieldReport.PreparedBy] = contactIdField;
                    macRow[string.Format("{0}NAME", Constants.FieldReport.PreparedBy)] = 
                        _contactNameRetriever.RetrieveContactName(contactIdField);
                }

                // AcceptChanges keeps the added values from marking loaded rows as modified, so
                // opening a report does not make it dirty.
                macRow.AcceptChanges();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the table name for retrieving meta data.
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
