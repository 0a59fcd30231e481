/*
 * Keeps the field report tables and the PJDocumentContact table of one DataSet in step, in both
 * directions. On activation it adds one contact column for each contact use to the header and
 * detail tables and hooks their column-change and row-deleting events. It then copies each
 * existing contact row's DCID into the matching report row. After that, editing a contact column
 * adds, updates or deletes the matching contact row, and deleting a report row deletes the contact
 * rows that carry its key as DID. Changing the header's job writes the new job index onto all
 * contact rows. A flag shared between the copy step and the change handlers stops the initial copy
 * from feeding back into the contact table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Sage.Business.AOF;
using Sage.Data.ELNETIA;
using Sage.FieldReports.Entities;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    /// <summary>
    /// Every table it touches is looked up by name in the DataSet that holds this.dataTable. So the
    /// header, detail and PJDocumentContact tables must all be in that DataSet before OnActivate
    /// runs.
    /// </summary>
    internal class DocumentContactFieldReportIntegratorAgent : EntityRulesAgent
    {
        /// <summary>
        /// A collection used to store job index values that have already been resolved to job numbers
        /// to avoid numerous unnecessary trips to the database to get the job index
        /// </summary>
        private Dictionary<string, double> _jobNumberToIndexCache = new Dictionary<string, double>();
        /// <summary>
        /// Created on the first job lookup that misses the cache, from the current ELNETIA session,
        /// and then reused for every later lookup by this agent.
        /// </summary>
        private IEntityService _entityService;
        /// <summary>
        /// True only while PopulateRow writes a contact id into a report row, so that the
        /// ColumnChanged handler raised by that write leaves PJDocumentContact alone. It is reset
        /// in a finally block, so an exception cannot leave change tracking switched off.
        /// </summary>
        private bool _ignoreContactChange;

        /// <summary>
        /// The order matters: AddColumns creates the contact columns that PopulateData writes into,
        /// and hooks the handlers whose work PopulateData suppresses with _ignoreContactChange.
        /// </summary>
        protected override void OnActivate()
        {
            this.AddColumns();
            this.PopulateData();
        }

        /// <summary>
        /// Each added column is a string column that starts as DBNull in every existing row until
        /// PopulateData fills it. Each one gets a caption from resources and the ContactKeyColumn
        /// extended property set to true. Then the table's ColumnChanged and RowDeleting events are
        /// hooked.
        /// </summary>
        private void AddColumns()
        {
            // All tables are fetched by their Constants names from the one DataSet shared with
            // this.dataTable.
            DataSet ds = this.dataTable.DataSet;

            DataTable wat;
            DataTable fieldReport;
            DataTable equip;
            DataTable eventTab;
            DataTable extra;
            DataTable labor;
            DataTable material;
            DataTable subContractor;
            DataTable visitor;

        #region add columns

            fieldReport = ds.Tables[Constants.FieldReport.TableName];
            fieldReport.Columns.Add(Constants.FieldReport.PreparedBy);
            fieldReport.Columns[Constants.FieldReport.PreparedBy].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.PreparedByCaption;
            fieldReport.Columns[Constants.FieldReport.PreparedBy].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            // header row's PJDOC_CONTACT.DID = FR.FIELD_REPORT_ID
            fieldReport.ColumnChanged += new DataColumnChangeEventHandler(this.header_ColumnChanged);
            // The header handler watches two columns: PreparedBy, like the detail contact columns,
            // and Job, whose change rewrites the job index on every contact row.
            fieldReport.RowDeleting += new DataRowChangeEventHandler(this.header_RowDeleting);

            equip = ds.Tables[Constants.FieldReportEquipment.TableName];
            equip.Columns.Add(Constants.FieldReportEquipment.RentingParty);
            equip.Columns[Constants.FieldReportEquipment.RentingParty].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.RentingPartyCaption;
            equip.Columns[Constants.FieldReportEquipment.RentingParty].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            equip.ColumnChanged += new DataColumnChangeEventHandler(this.equipment_ColumnChanged);
            equip.RowDeleting += new DataRowChangeEventHandler(this.equipment_RowDeleting);

            // Tables with more than one contact column (event, material, visitor) get one column
            // per contact usage, and their single ColumnChanged handler tells the columns apart by
            // name.
            eventTab = ds.Tables[Constants.FieldReportEvent.TableName];
            eventTab.Columns.Add(Constants.FieldReportEvent.Employee);
            eventTab.Columns[Constants.FieldReportEvent.Employee].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.EmployeeCaption;
            eventTab.Columns[Constants.FieldReportEvent.Employee].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            eventTab.Columns.Add(Constants.FieldReportEvent.PartyInvolved);
            eventTab.Columns[Constants.FieldReportEvent.PartyInvolved].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.PartyInvolvedCaption;
            eventTab.Columns[Constants.FieldReportEvent.PartyInvolved].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            eventTab.ColumnChanged += new DataColumnChangeEventHandler(this.eventTable_ColumnChanged);
            eventTab.RowDeleting += new DataRowChangeEventHandler(this.eventTable_RowDeleting);

            extra = ds.Tables[Constants.FieldReportExtraWorkOrderChangeOrder.TableName];
            extra.Columns.Add(Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor);
            extra.Columns[Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.SubcontractorCaption;
            extra.Columns[Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            extra.ColumnChanged += new DataColumnChangeEventHandler(this.extra_ColumnChanged);
            extra.RowDeleting += new DataRowChangeEventHandler(this.extra_RowDeleting);

            labor = ds.Tables[Constants.FieldReportLabor.TableName];
            labor.Columns.Add(Constants.FieldReportLabor.Employee);
            labor.Columns[Constants.FieldReportLabor.Employee].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.EmployeeCaption;
            labor.Columns[Constants.FieldReportLabor.Employee].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            labor.ColumnChanged += new DataColumnChangeEventHandler(this.labor_ColumnChanged);
            labor.RowDeleting += new DataRowChangeEventHandler(this.labor_RowDeleting);

            material = ds.Tables[Constants.FieldReportMaterial.TableName];
            material.Columns.Add(Constants.FieldReportMaterial.ReceivedBy);
            material.Columns[Constants.FieldReportMaterial.ReceivedBy].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ReceivedByCaption;
            material.Columns[Constants.FieldReportMaterial.ReceivedBy].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            material.Columns.Add(Constants.FieldReportMaterial.FreightCompany);
            material.Columns[Constants.FieldReportMaterial.FreightCompany].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.FreightCompanyCaption;
            material.Columns[Constants.FieldReportMaterial.FreightCompany].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            material.Columns.Add(Constants.FieldReportMaterial.PurchasedFrom);
            material.Columns[Constants.FieldReportMaterial.PurchasedFrom].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.PurchasedFromCaption;
            material.Columns[Constants.FieldReportMaterial.PurchasedFrom].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            material.ColumnChanged += new DataColumnChangeEventHandler(this.material_ColumnChanged);
            material.RowDeleting += new DataRowChangeEventHandler(this.material_RowDeleting);

            subContractor = ds.Tables[Constants.FieldReportSubcontractor.TableName];
            subContractor.Columns.Add(Constants.FieldReportSubcontractor.Subcontractor);
            subContractor.Columns[Constants.FieldReportSubcontractor.Subcontractor].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.SubcontractorCaption;
            subContractor.Columns[Constants.FieldReportSubcontractor.Subcontractor].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            subContractor.ColumnChanged += new DataColumnChangeEventHandler(this.subcontractor_ColumnChanged);
            subContractor.RowDeleting += new DataRowChangeEventHandler(this.subcontractor_RowDeleting);

            visitor = ds.Tables[Constants.FieldReportVisitor.TableName];
            visitor.Columns.Add(Constants.FieldReportVisitor.VisitingCompany);
            visitor.Columns[Constants.FieldReportVisitor.VisitingCompany].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.VisitingCompanyCaption;
            visitor.Columns[Constants.FieldReportVisitor.VisitingCompany].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            visitor.Columns.Add(Constants.FieldReportVisitor.PersonVisited);
            visitor.Columns[Constants.FieldReportVisitor.PersonVisited].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.PersonVisitedCaption;
            visitor.Columns[Constants.FieldReportVisitor.PersonVisited].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            visitor.Columns.Add(Constants.FieldReportVisitor.InternalFollowUpContact);
            visitor.Columns[Constants.FieldReportVisitor.InternalFollowUpContact].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.InternalFollowUpContactCaption;
            visitor.Columns[Constants.FieldReportVisitor.InternalFollowUpContact].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            visitor.ColumnChanged += new DataColumnChangeEventHandler(this.visitor_ColumnChanged);
            visitor.RowDeleting += new DataRowChangeEventHandler(this.visitor_RowDeleting);

            wat = ds.Tables[Constants.FieldReportWorkActivitiesAndProgress.TableName];
            wat.Columns.Add(Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany);
            wat.Columns[Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany].Caption = Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ResponsibleCompanyCaption;
            wat.Columns[Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany].ExtendedProperties.Add(Sage.ELNETIA.FieldReportsBusiness.Properties.Resources.ContactKeyColumn, true);
            wat.ColumnChanged += new DataColumnChangeEventHandler(this.workActivity_ColumnChanged);
            wat.RowDeleting += new DataRowChangeEventHandler(this.workActivity_RowDeleting);
        #endregion add columns
        }

        /// <summary>
        /// Walks every contact row and uses DDTYPE to pick the report table and its key column. For
        /// tables with several contact columns it also uses DCTYPE to pick the column, then copies
        /// DCID into the row whose key equals DID. A DDTYPE outside the listed cases is skipped.
        /// Example: a row with DDTYPE FieldReportLabor, DID 7 and DCID 'E100' puts 'E100' into the
        /// Employee column of the labor row whose id is 7.
        /// </summary>
        private void PopulateData()
        {
            foreach (DataRow r in this.dataTable.DataSet.Tables[Constants.PJDocumentContact.TableName].Rows)
            {
                // Reset for each contact row, so a column chosen for one row never carries over to
                // the next.
                string columnName = string.Empty;

                FieldReportDataSet.PJDocumentContactRow row = r as FieldReportDataSet.PJDocumentContactRow;
                // DDTYPE is stored as a number and cast to the enum. In the event, material and
                // visitor cases, DCTYPE then chooses which of that table's contact columns
                // receives DCID.
                switch ((Constants.PJDocumentContact.DocumentTypeEnum)row.DDTYPE)
                {
                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReport:
                        // Header contacts are matched on the report id, so DID of a PreparedBy row
                        // equals the report's FieldReportId.
                        PopulateRow(row.DID, row.DCID, Constants.FieldReport.TableName, Constants.FieldReport.FieldReportId, Constants.FieldReport.PreparedBy);
                        break;

                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEquipment:
                        PopulateRow(row.DID, row.DCID, Constants.FieldReportEquipment.TableName, Constants.FieldReportEquipment.FieldReportEquipmentId, Constants.FieldReportEquipment.RentingParty);
                        break;

                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEvent:
                        if ((int)Constants.PJDocumentContact.ContactUsageEnum.Employee == row.DCTYPE)
                        {
                            columnName = Constants.FieldReportEvent.Employee;
                        }
                        else if ((int)Constants.PJDocumentContact.ContactUsageEnum.PartyInvolved == row.DCTYPE)
                        {
                            columnName = Constants.FieldReportEvent.PartyInvolved;
                        }
                        PopulateRow(row.DID, row.DCID, Constants.FieldReportEvent.TableName, Constants.FieldReportEvent.FieldReportEventId, columnName);
                        break;

                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportExtra:
                        PopulateRow(row.DID, row.DCID, Constants.FieldReportExtraWorkOrderChangeOrder.TableName, Constants.FieldReportExtraWorkOrderChangeOrder.FieldReportExtraWorkOrderChangeOrderId, Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor);
                        break;

                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportLabor:
                        PopulateRow(row.DID, row.DCID, Constants.FieldReportLabor.TableName, Constants.FieldReportLabor.FieldReportLaborId, Constants.FieldReportLabor.Employee);
                        break;

                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportMaterial:
                        if ((int)Constants.PJDocumentContact.ContactUsageEnum.ReceivedBy == row.DCTYPE)
                        {
                            columnName = Constants.FieldReportMaterial.ReceivedBy;
                        }
                        else if ((int)Constants.PJDocumentContact.ContactUsageEnum.FreightCompany == row.DCTYPE)
                        {
                            columnName = Constants.FieldReportMaterial.FreightCompany;
                        }
                        else if ((int)Constants.PJDocumentContact.ContactUsageEnum.PurchasedFrom == row.DCTYPE)
                        {
                            columnName = Constants.FieldReportMaterial.PurchasedFrom;
                        }
                        PopulateRow(row.DID, row.DCID, Constants.FieldReportMaterial.TableName, Constants.FieldReportMaterial.FieldReportMaterialId, columnName);
                        break;

                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportSubcontractor:
                        PopulateRow(row.DID, row.DCID, Constants.FieldReportSubcontractor.TableName, Constants.FieldReportSubcontractor.FieldReportSubcontractorId, Constants.FieldReportSubcontractor.Subcontractor);
                        break;

                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportVisitor:
                        if ((int)Constants.PJDocumentContact.ContactUsageEnum.VisitingCompany == row.DCTYPE)
                        {
                            columnName = Constants.FieldReportVisitor.VisitingCompany;
                        }
                        else if ((int)Constants.PJDocumentContact.ContactUsageEnum.PersonVisited == row.DCTYPE)
                        {
                            columnName = Constants.FieldReportVisitor.PersonVisited;
                        }
                        else if ((int)Constants.PJDocumentContact.ContactUsageEnum.InternalFollowUp == row.DCTYPE)
                        {
                            columnName = Constants.FieldReportVisitor.InternalFollowUpContact;
                        }
                        PopulateRow(row.DID, row.DCID, Constants.FieldReportVisitor.TableName, Constants.FieldReportVisitor.FieldReportVisitorId, columnName);
                        break;

                    case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportWorkActivity:
                        PopulateRow(row.DID, row.DCID, Constants.FieldReportWorkActivitiesAndProgress.TableName, Constants.FieldReportWorkActivitiesAndProgress.FieldReportWorkActivitiesAndProgressId, Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany);
                        break;
                }
            }
        }
        /// <summary>
        /// Builds a filter such as 'KEY = 7' from keyName and keyId and writes only when exactly
        /// one row matches; zero or several matches leave the table unchanged. The flag is raised
        /// around the write so the ColumnChanged handler it triggers does not add, update or delete
        /// a contact row for data that came from the contact table.
        /// </summary>
        private void PopulateRow(double keyId, string contactId, string tableName, string keyName, string fieldName)
        {
            DataRow[] rows = this.dataTable.DataSet.Tables[tableName].Select(
                string.Format("{0} = {1}", keyName, keyId));
            if (1 == rows.Length)
            {
                this._ignoreContactChange = true;
                try
                {
                    rows[0][fieldName] = contactId;
                }
                finally
                {
                    this._ignoreContactChange = false;
                }
            }
        }
        /// <summary>
        /// Deletes every contact row whose DID equals id, whatever its DCTYPE or DDTYPE, so all
        /// contact usages of the removed report row go with it. Select with only a filter returns
        /// current rows, so rows already marked deleted are not deleted again.
        /// </summary>
        private void DeleteDocumentContact(double id)
        {
            foreach (DataRow r in this.dataTable.DataSet.Tables[Constants.PJDocumentContact.TableName].Select(
                string.Format("DID = {0}", id)))
            {
                r.Delete();
            }
        }
        /// <summary>
        /// Mirrors one contact column edit into PJDocumentContact, matching on the report row id
        /// (DID) and the contact usage (DCTYPE). A non-empty value adds a contact row when none
        /// matches and overwrites DCID when exactly one matches. An empty value deletes the single
        /// matching row, and two or more matches change nothing. Example: setting labor row 7's
        /// Employee to 'E100' with no existing row adds DID 7, DCTYPE Employee, DSEQ 1, DCID
        /// 'E100'; clearing the cell later deletes that row.
        /// </summary>
        private void HandleContactColumnChanged(string proposedValue, 
            double id,
            Constants.PJDocumentContact.ContactUsageEnum contactUsage,
            Constants.PJDocumentContact.DocumentTypeEnum docType)
        {
            // While PopulateRow is copying contact ids into the report tables, the edit already
            // reflects the contact table, so nothing is written back.
            if (!this._ignoreContactChange)
            {
                FieldReportDataSet.PJDocumentContactDataTable pjDocContacts = this.dataTable.DataSet.Tables[
                    Constants.PJDocumentContact.TableName] as FieldReportDataSet.PJDocumentContactDataTable;
                DataRow[] rows = pjDocContacts.Select(string.Format(
                    "DID = {0} AND DCTYPE = {1}", id, (int)contactUsage));
                // The proposed value arrives as a string; DBNull turns into an empty string
                // through ToString, so clearing a cell takes the delete path below.
                if (0 < proposedValue.Length)
                {
                    if (rows.Length == 0)
                    {
                        DataTable fieldReport = this.dataTable.DataSet.Tables[Constants.FieldReport.TableName];

                        FieldReportDataSet.PJDocumentContactRow newRow = pjDocContacts.NewPJDocumentContactRow();
                        newRow.DID = id;
                        newRow.DCTYPE = (short)contactUsage;
                        // New contact rows always start at sequence 1. The lookup above matches
                        // only DID and DCTYPE, so DSEQ plays no part in finding the row again.
                        newRow.DSEQ = 1;
                        newRow.DCID = proposedValue;
                        // The job and the report id come from the first header row, so a header
                        // row must exist before any contact is added. The job number is turned
                        // into the job index through the cache.
                        string job = fieldReport.Rows[0][Constants.FieldReport.Job].ToString();
                        newRow.DDJOB = this.GetJobIndexFromJobNumber(job);
                        newRow.DDTYPE = (short)docType;
                        // DDFRID ties every contact row to the report whatever its document type,
                        // and the switch below adds the link to the specific detail row. The
                        // FieldReport type has no case because for it both DID and DDFRID already
                        // hold the report id.
                        newRow.DDFRID = (double)fieldReport.Rows[0][Constants.FieldReport.FieldReportId];
                        // set the FK attributes
                        switch (docType)
                        {
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEquipment:
                                newRow.DDFEQID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEvent:
                                newRow.DDFEVID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportExtra:
                                newRow.DDFEXID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportLabor:
                                newRow.DDFRLID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportMaterial:
                                newRow.DDFRMID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportSubcontractor:
                                newRow.DDFSBID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportVisitor:
                                newRow.DDFRVID = id;
                                break;
                            case Constants.PJDocumentContact.DocumentTypeEnum.FieldReportWorkActivity:
                                newRow.DDFWAID = id;
                                break;
                        }
                        pjDocContacts.AddPJDocumentContactRow(newRow);
                    }
                    else if (1 == rows.Length)
                    {
                        // Only DCID changes here; the job index, document type and key columns of
                        // the existing row stay as they were.
                        rows[0][Constants.PJDocumentContact.ContactId] = proposedValue;
                    }
                    // else multiple matches, we don't honor/predict intended behavior
                }
                else if (1 == rows.Length)
                {
                    // Clearing a contact that has no matching row, or several, does nothing.
                    rows[0].Delete();
                }
            }
        }
        /// <summary>
        /// Returns the job index (JID) for a job number, from the cache when it can. Otherwise it
        /// queries the Jobs entity with GetPJJobByNumber and caches the first row's JID. When the
        /// query returns no rows the result is 0.0 and nothing is cached, so the same number is
        /// queried again on the next call. Example: the first call for '1001' hits the service and
        /// stores its JID; a second call for '1001' returns the stored value without a query.
        /// </summary>
        private double GetJobIndexFromJobNumber(string jobNum)
        {
            double value = 0.0;

            if (this._jobNumberToIndexCache.ContainsKey(jobNum))
            {
                value = this._jobNumberToIndexCache[jobNum];
            }
            else
            {
                // Built only once, on the first cache miss, and kept in the field for later
                // lookups.
                if (null == this._entityService)
                {
                    ELNETIASession session = Sage.Data.ELNETIA.ELNETIASessionFactory.GetELNETIASession();
                    this._entityService = EntityServiceFactory.Create(session);
                }
                Hashtable parameters = new Hashtable();
                // The job number goes in as a named parameter rather than being placed into the
                // query text.
                parameters.Add("@JOBNUM", jobNum);
                DataSet ds = this._entityService.GetEntity(
                    "Jobs",
                    "GetPJJobByNumber",
                    parameters, 
                    true);
                if (0 < ds.Tables[0].Rows.Count)
                {
                    // The cast expects JID to come back as a double. Only the first row is read
                    // even if several jobs match the number.
                    value = (double)ds.Tables[0].Rows[0]["JID"];
                    this._jobNumberToIndexCache.Add(jobNum, value);
                }
            }
            return value;
        }
        #region delete event handlers
        /// <summary>
        /// RowDeleting fires before the row is marked deleted, so its key can still be read here.
        /// Each handler passes its table's key to DeleteDocumentContact so that the row's contact
        /// rows are deleted with it.
        /// </summary>
        private void workActivity_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            this.DeleteDocumentContact((double)e.Row[Constants.FieldReportWorkActivitiesAndProgress.FieldReportWorkActivitiesAndProgressId]);
        }
        private void visitor_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            this.DeleteDocumentContact((double)e.Row[Constants.FieldReportVisitor.FieldReportVisitorId]);
        }
        private void subcontractor_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            this.DeleteDocumentContact((double)e.Row[Constants.FieldReportSubcontractor.FieldReportSubcontractorId]);
        }
        private void material_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            this.DeleteDocumentContact((double)e.Row[Constants.FieldReportMaterial.FieldReportMaterialId]);
        }
        private void labor_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            this.DeleteDocumentContact((double)e.Row[Constants.FieldReportLabor.FieldReportLaborId]);
        }
        private void extra_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            this.DeleteDocumentContact((double)e.Row[Constants.FieldReportExtraWorkOrderChangeOrder.FieldReportExtraWorkOrderChangeOrderId]);
        }
        private void eventTable_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            this.DeleteDocumentContact((double)e.Row[Constants.FieldReportEvent.FieldReportEventId]);
        }
        private void equipment_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            this.DeleteDocumentContact((double)e.Row[Constants.FieldReportEquipment.FieldReportEquipmentId]);
        }
        /// <summary>
        /// Removes contact rows whose DID equals the report id, that is the PreparedBy rows. Rows
        /// for detail lines carry their own line ids as DID and are not removed here.
        /// </summary>
        private void header_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            this.DeleteDocumentContact((double)e.Row[Constants.FieldReport.FieldReportId]);
        }
        #endregion delete event handlers
        #region change event handlers 
        /// <summary>
        /// ColumnChanged fires after the new value is stored. Each handler reacts only to its own
        /// contact columns: it reads the row's id as DID, maps the column to a contact usage and
        /// the table to a document type, and passes them with the value to
        /// HandleContactColumnChanged.
        /// </summary>
        private void workActivity_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (Constants.FieldReportWorkActivitiesAndProgress.ResponsibleCompany == e.Column.ColumnName)
            {
                // we are only concerned with one column
                double id = (double)e.Row[Constants.FieldReportWorkActivitiesAndProgress.FieldReportWorkActivitiesAndProgressId];
                // The usage recorded for ResponsibleCompany is Responsible. PopulateData reads
                // this table's contacts back without checking DCTYPE.
                Constants.PJDocumentContact.ContactUsageEnum contactUsage = Constants.PJDocumentContact.ContactUsageEnum.Responsible;
                Constants.PJDocumentContact.DocumentTypeEnum docType = Constants.PJDocumentContact.DocumentTypeEnum.FieldReportWorkActivity;

                this.HandleContactColumnChanged(e.ProposedValue.ToString(), id, contactUsage, docType);
            }
        }
        private void visitor_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (Constants.FieldReportVisitor.PersonVisited == e.Column.ColumnName ||
                Constants.FieldReportVisitor.InternalFollowUpContact == e.Column.ColumnName ||
                Constants.FieldReportVisitor.VisitingCompany == e.Column.ColumnName)
            {
                double id = (double)e.Row[Constants.FieldReportVisitor.FieldReportVisitorId];
                // This starting value only satisfies definite assignment; the outer test
                // guarantees that one of the branches below sets the real usage.
                Constants.PJDocumentContact.ContactUsageEnum contactUsage =
                    Constants.PJDocumentContact.ContactUsageEnum.PersonVisited;
                if (Constants.FieldReportVisitor.PersonVisited == e.Column.ColumnName)
                {
                    contactUsage = Constants.PJDocumentContact.ContactUsageEnum.PersonVisited;
                }
                else if (Constants.FieldReportVisitor.InternalFollowUpContact == e.Column.ColumnName)
                {
                    contactUsage = Constants.PJDocumentContact.ContactUsageEnum.InternalFollowUp;
                }
                else if (Constants.FieldReportVisitor.VisitingCompany == e.Column.ColumnName)
                {
                    contactUsage = Constants.PJDocumentContact.ContactUsageEnum.VisitingCompany;
                }

                this.HandleContactColumnChanged(e.ProposedValue.ToString(), id, contactUsage, Constants.PJDocumentContact.DocumentTypeEnum.FieldReportVisitor);
            }
        }
        private void subcontractor_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (Constants.FieldReportSubcontractor.Subcontractor == e.Column.ColumnName)
            {
                // we are only concerned with one column
                double id = (double)e.Row[Constants.FieldReportSubcontractor.FieldReportSubcontractorId];
                // The same Subcontractor usage is also sent by extra_ColumnChanged, with the
                // FieldReportExtra document type instead.
                Constants.PJDocumentContact.ContactUsageEnum contactUsage = Constants.PJDocumentContact.ContactUsageEnum.Subcontractor;
                Constants.PJDocumentContact.DocumentTypeEnum docType = Constants.PJDocumentContact.DocumentTypeEnum.FieldReportSubcontractor;

                this.HandleContactColumnChanged(e.ProposedValue.ToString(), id, contactUsage, docType);
            }
        }
        private void material_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (Constants.FieldReportMaterial.ReceivedBy == e.Column.ColumnName ||
                Constants.FieldReportMaterial.FreightCompany == e.Column.ColumnName ||
                Constants.FieldReportMaterial.PurchasedFrom == e.Column.ColumnName)
            {
                double id = (double)e.Row[Constants.FieldReportMaterial.FieldReportMaterialId];
                // This default is always replaced, since the outer test admits only the three
                // columns that the branches below handle.
                Constants.PJDocumentContact.ContactUsageEnum contactUsage = 
                    Constants.PJDocumentContact.ContactUsageEnum.ReceivedBy;
                if (Constants.FieldReportMaterial.ReceivedBy == e.Column.ColumnName)
                {
                    contactUsage = Constants.PJDocumentContact.ContactUsageEnum.ReceivedBy;
                }
                else if (Constants.FieldReportMaterial.FreightCompany == e.Column.ColumnName)
                {
                    contactUsage = Constants.PJDocumentContact.ContactUsageEnum.FreightCompany;
                }
                else if (Constants.FieldReportMaterial.PurchasedFrom == e.Column.ColumnName)
                {
                    contactUsage = Constants.PJDocumentContact.ContactUsageEnum.PurchasedFrom;
                }
                Constants.PJDocumentContact.DocumentTypeEnum docType = Constants.PJDocumentContact.DocumentTypeEnum.FieldReportMaterial;

                this.HandleContactColumnChanged(e.ProposedValue.ToString(), id, contactUsage, docType);
            }
        }
        private void labor_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (Constants.FieldReportLabor.Employee == e.Column.ColumnName)
            {
                // we are only concerned with one column
                double id = (double)e.Row[Constants.FieldReportLabor.FieldReportLaborId];

                // Labor has a single contact column, so its usage and document type are passed
                // straight through.
                this.HandleContactColumnChanged(e.ProposedValue.ToString(), id,
                    Constants.PJDocumentContact.ContactUsageEnum.Employee, Constants.PJDocumentContact.DocumentTypeEnum.FieldReportLabor);
            }
        }
        private void extra_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (Constants.FieldReportExtraWorkOrderChangeOrder.Subcontractor == e.Column.ColumnName)
            {
                // we are only concerned with one column
                double id = (double)e.Row[Constants.FieldReportExtraWorkOrderChangeOrder.FieldReportExtraWorkOrderChangeOrderId];

                // Extra work order and change order rows record their subcontractor under the
                // Subcontractor usage and the FieldReportExtra document type.
                this.HandleContactColumnChanged(e.ProposedValue.ToString(), id,
                    Constants.PJDocumentContact.ContactUsageEnum.Subcontractor, Constants.PJDocumentContact.DocumentTypeEnum.FieldReportExtra);
            }
        }
        private void eventTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (Constants.FieldReportEvent.Employee == e.Column.ColumnName ||
                Constants.FieldReportEvent.PartyInvolved == e.Column.ColumnName)
            {
                double id = (double)e.Row[Constants.FieldReportEvent.FieldReportEventId];
                // This default is always replaced, since only Employee or PartyInvolved pass the
                // outer test.
                Constants.PJDocumentContact.ContactUsageEnum contactUsage = Constants.PJDocumentContact.ContactUsageEnum.Employee;
                if (Constants.FieldReportEvent.Employee == e.Column.ColumnName)
                {
                    contactUsage = Constants.PJDocumentContact.ContactUsageEnum.Employee;
                }
                else if (Constants.FieldReportEvent.PartyInvolved == e.Column.ColumnName)
                {
                    contactUsage = Constants.PJDocumentContact.ContactUsageEnum.PartyInvolved;
                }
                Constants.PJDocumentContact.DocumentTypeEnum docType = Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEvent;

                this.HandleContactColumnChanged(e.ProposedValue.ToString(), id, contactUsage, docType);
            }
        }
        private void equipment_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (Constants.FieldReportEquipment.RentingParty == e.Column.ColumnName)
            {
                // we are only concerned with one column
                double id = (double)e.Row[Constants.FieldReportEquipment.FieldReportEquipmentId];

                // Equipment has one contact column, recorded as the RentingParty usage with the
                // FieldReportEquipment document type.
                this.HandleContactColumnChanged(e.ProposedValue.ToString(), id,
                    Constants.PJDocumentContact.ContactUsageEnum.RentingParty, Constants.PJDocumentContact.DocumentTypeEnum.FieldReportEquipment);
            }
        }
        private void header_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // A Job change rewrites the job index on every contact row, not only the header's,
            // since contact rows take their job from the header when they are created.
            if (Constants.FieldReport.Job == e.Column.ColumnName)
            {
                // An unknown job number yields 0.0 from the lookup, and that value is still
                // written to every row.
                double jobIndex = this.GetJobIndexFromJobNumber(e.ProposedValue.ToString());
                // need to update all rows in PJDocumentContact table:
                foreach (DataRow r in this.dataTable.DataSet.Tables[
                    Constants.PJDocumentContact.TableName].Rows)
                {
                    // Rows marked deleted are skipped because a deleted DataRow's values can no
                    // longer be written.
                    if (DataRowState.Deleted != r.RowState)
                        r[Constants.PJDocumentContact.JobIndex] = jobIndex;
                }
            }
            else if (Constants.FieldReport.PreparedBy == e.Column.ColumnName)
            {
                // we are only concerned with one column
                double id = (double)e.Row[Constants.FieldReport.FieldReportId];

                // PreparedBy is keyed on the report id, matching how PopulateData reads header
                // contacts back.
                this.HandleContactColumnChanged(e.ProposedValue.ToString(), id,
                    Constants.PJDocumentContact.ContactUsageEnum.PreparedBy, Constants.PJDocumentContact.DocumentTypeEnum.FieldReport);
            }
        }
        #endregion change event handlers
    }
}
