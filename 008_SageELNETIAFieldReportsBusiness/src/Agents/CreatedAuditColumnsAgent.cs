using System;
using System.Data;
using System.ComponentModel;
using Sage.Business.AOF;
using Sage.AOF;
using Sage.Data.ELNETIA;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    /// This Agent is used to update audit columns with their default values 
    /// when a new record is added to the target table.
    /// </summary>
    /// <page>
    /// <para>The Created Audit Columns Agent adds the Created By, Created Date and Created Time
    /// values to a Create Audit Column.</para>
    /// <para>To use the CreatedAuditColumnsAgent, you must add the Entity Definition section.</para>
    /// <para>(See Entity Definition Section)</para>
    /// 
    /// <para>This section creates an instance of the CreatedAuditColumnsAgent.</para>
    /// 
    /// <example>
    /// 	<code lang="XML">
    /// &lt;Definition type="Sage.ELNETIA.FieldReportsBusiness.Agents.CreatedAuditColumnsAgent"&gt;
    ///		&lt;Properties CreatedByColumnName="CreatedBy" CreatedDateColumnName="CreatedDate" CreatedTimeColumnName="CreatedTime" /&gt;
    ///	&lt;/Definition&gt;
    /// </code>
    /// </example>
    /// 
    /// <para>The Agent acts when a row is added to a data set.</para>
    /// 
    /// <para>The following image shows the Entity Definition section.</para>
    /// 
    /// <para>This section creates an instance of the CreatedAuditColumnsAgent.</para>
    /// </page>
    public class CreatedAuditColumnsAgent : EntityRulesAgent
    {
        #region Properties
        /// <summary>
        /// Gets or sets the column name for Created By field.
        /// </summary>
        [Category("Agent properties")]
        [Description("The column name for Created By field.")]
        public string CreatedByColumnName
        {
            get { return _createdByColumnName; }
            set { _createdByColumnName = value; }
        }

        /// <summary>
        /// Gets or sets the column name for Created Date field.
        /// </summary>
        [Category("Agent properties")]
        [Description("The column name for Created Date field.")]
        public string CreatedDateColumnName
        {
            get { return _createdDateColumnName; }
            set { _createdDateColumnName = value; }
        }

        /// <summary>
        /// Gets or sets the column name for Created Time field
        /// </summary>
        [Category("Agent properties")]
        [Description("The column name for Created Time field")]
        public string CreatedTimeColumnName
        {
            get { return _createdTimeColumnName; }
            set { _createdTimeColumnName = value; }
        }
        #endregion

        #region Fields
        string _createdByColumnName = "";
        string _createdDateColumnName = "";
        string _createdTimeColumnName = "";
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CreatedAuditColumnsAgent"/> class.
        /// </summary>
        public CreatedAuditColumnsAgent() { }

        /// <summary>
        /// SetParameters applies the configured column-name properties before the handler can use
        /// them.
        /// </summary>
        protected override void OnActivate()
        {
            base.SetParameters(this);
            base.dataTable.RowChanged
                += new DataRowChangeEventHandler(dataTable_RowChanged);
        }

        void dataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only newly added rows are stamped; later edits never overwrite the created values.
            if (e.Action == DataRowAction.Add)
            {
                string userName = ((Session)ELNETIASessionFactory.GetELNETIASession()).GetString("UserName");
                // A null or empty user name leaves Created By unchanged, while the date and time
                // are always set.
                if (userName!=null && userName.Length>0)
                    e.Row[CreatedByColumnName] = userName;
                // Date holds midnight of today and Time holds the full current timestamp; for
                // example, 14:35 on a given day stores that day at 00:00 and that day at 14:35.
                e.Row[CreatedDateColumnName] = DateTime.Today;
                e.Row[CreatedTimeColumnName] = DateTime.Now;
            }
        }
    }
}
