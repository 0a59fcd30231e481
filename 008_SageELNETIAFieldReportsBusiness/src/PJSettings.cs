using System;
using System.Data;
using Sage.Data.ELNETIA;
using Sage.Business.ELNETIA;
using Sage.Business.AOF;
using Sage.Diagnostics;

namespace Sage.ELNETIA.FieldReportsBusiness
{
	/// <summary>
	/// This class is responsible for retrieving PJ Settings data.
	/// </summary>
	public class PJSettings
	{
		/// <summary>
		/// The _service field representing the ELNETIASession's IEntityService.
		/// </summary>
		private IEntityService _service;

		#region Fields

		/// <summary>
		/// All fields are set together from one settings row and change only when RefreshEntity
		/// runs again.
		/// </summary>
		string _transmittalForm;
		string _rfiForm;
		string _submittalForm;
		string _meetingMinutesForm;
		string _drawingForm;
        string _fieldReportForm;
		string _changeRequestForm;
		string _changeOrderForm;
		string _subcontractChangeOrderForm;
		string _purchaseOrderChangeOrderForm;
		bool _showContractAmount;
		bool _useLastJob;
		bool _includeAttachmentsWhenSending;
		bool _includeAttachmentsOnTransmittals;
		bool _jobRSEnabled;
		string _laborCategory;
		string _materialCategory;
		string _subcontractCategory;
		string _equipmentCategory;
		string _overheadCategory;
		string _otherCategory;
		bool _autoAssignCommitmentItem;
		bool _includeWeatherSiteConditions;
		bool _includeLabor;
		bool _includeSubcontractors;
		bool _includeEquipment;
		bool _includeMaterials;
		bool _includePayrollTime;
		bool _includeWorkActivitiesAndProgress;
		bool _includeExtrasWorkOrdersChangeOrders;
		bool _includeEvents;
		bool _includeVisitors;
		bool _includeJournalEntries;
        bool _archivedFile;
		#endregion // Fields
        

		/// <summary>
		/// Initializes the _service field with a new instance of an IEntityService.
		/// </summary>
		/// <param name="session">The
		///		ELNETIASession
		///     </param>
		public PJSettings(ELNETIASession session)
		{
			// A null session throws here before any service is created.
			ArgumentValidator.ValidateNonNullReference(session, "ELNETIASession", typeof(PJSettings).Name);
			// The settings are read in the constructor, so a failed read means no instance is
			// made.
			_service = EntityServiceFactory.Create(session);

			// Getters never return unloaded values because the fields are filled before the
			// constructor returns.
			RefreshEntity();
			
		}
        		
		/// <summary>
		/// Refreshes the Entity to the current settings and options for fields.
		/// </summary>
		public void RefreshEntity()
		{			
			// Any failure in the call is wrapped in DataRetrievalException with the original as
			// the inner exception.
			DataSet ds;
			//Call the GetEntity from the business layer
			try
			{
				ds = _service.GetEntity(Constants.Entities.PJSettings.EntityName, Constants.Entities.PJSettings.GetSettings);
			}
			catch (Exception e)
			{
				// Throwing here also keeps the fields unchanged, so the earlier values stay in
				// place after a failed refresh.
				throw new DataRetrievalException(
					"Error occurred retrieving PJ Settings" + 
					" in " + typeof(PJSettings).Name + ".RefreshEntity", e);
			}

			//verify there is at least one row... and just get the first
			//should only be one row returned anyway...
			if (ds.Tables.Count != 1 || ds.Tables[0].Rows.Count != 1)
			{
				// Exactly one table with exactly one row is required; none or several is treated
				// as a retrieval error and the fields are left as they were.
				throw new DataRetrievalException(
					"Error occurred retrieving PJ Settings" +
					" in " + typeof(PJSettings).Name + ".RefreshEntity");
			}
			// The table is taken by position, not by name, so its name does not matter.
			DataRow drSettings = ds.Tables[0].Rows[0];
            
			//populate the class-level variables
			_PopulateFields(drSettings);
		}

        #region Property Accessors


        /// <summary>
        /// Gets the transmittal Form setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string TransmittalForm
        {
            get { return _transmittalForm; }
        }

        /// <summary>
        /// Gets the RFI Form setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string RFIForm
        {
            get { return _rfiForm; }
        }

        /// <summary>
        /// Gets the submittal setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string SubmittalForm
        {
            get { return _submittalForm; }
        }

        /// <summary>
        /// Gets the Meeting Minutes form setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string MeetingMinutesForm
        {
            get { return _meetingMinutesForm; }
        }

        /// <summary>
        /// Gets the Drawing form setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string DrawingForm
        {
            get { return _drawingForm; }
        }

        /// <summary>
        /// Gets the Field Report form setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string FieldReportForm
        {
            get { return _fieldReportForm; }
        }

        /// <summary>
        /// Gets the Change Request form setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string ChangeRequestForm
        {
            get { return _changeRequestForm; }
        }

        /// <summary>
        /// Gets the Change Order Form setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string ChangeOrderForm
        {
            get { return _changeOrderForm; }
        }


        /// <summary>
        /// Gets the Subcontract Change Order Form setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string SubcontractChangeOrderForm
        {
            get { return _subcontractChangeOrderForm; }
        }


        /// <summary>
        /// Gets the Purchase Order Change Order Form setting as defined in the DataRow input on the _PopulateFields method.
        /// </summary>
        public string PurchaseOrderChangeOrderForm
        {
            get { return _purchaseOrderChangeOrderForm; }
        }

        /// <summary>
        /// Gets wether the Contract amount should be avaiable in the file as defined in the DataRow input of the _PopulateFields method.
        /// </summary>
        public bool ShowContractAmount
        {
            get { return _showContractAmount; }
        }

        /// <summary>
        /// Indicates whether or not the Last Job has been enabled in PJ Settings.
        /// </summary>
        public bool UseLastJob
        {
            get { return _useLastJob; }
        }

        /// <summary>
        /// Gets whether the Attachments have to send wen a file is defined in the DataRow input in the _PopulateFields method.
        /// </summary>
        public bool IncludeAttachmentsWhenSending
        {
            get { return _includeAttachmentsWhenSending; }
        }

        /// <summary>
        /// Gets whether the Attachments have to send on transmittals defined in the DataRow input in the _PopulateFields method.
        /// </summary>
        public bool IncludeAttachmentsOnTransmittals
        {
            get { return _includeAttachmentsOnTransmittals; }
        }

        /// <summary>
        /// Gets whether the Job records are enabled defined in the DataRow input in the _PopulateFields method.
        /// </summary>
        public bool JobRSEnabled
        {
            get { return _jobRSEnabled; }
        }

        /// <summary>
        /// Gets the Labor Category.
        /// </summary>
        public string LaborCategory
        {
            get { return _laborCategory; }
        }

        /// <summary>
        /// Gets the Material Category.
        /// </summary>
        public string MaterialCategory
        {
            get { return _materialCategory; }
        }

        /// <summary>
        /// Gets the Subcontract Category.
        /// </summary>
        public string SubcontractCategory
        {
            get { return _subcontractCategory; }
        }

        /// <summary>
        /// Gets the Equipment Category.
        /// </summary>
        public string EquipmentCategory
        {
            get { return _equipmentCategory; }
        }

        /// <summary>
        /// Gets the Overhead Category.
        /// </summary>
        public string OverheadCategory
        {
            get { return _overheadCategory; }
        }

        /// <summary>
        /// Gets the Other Category.
        /// </summary>
        public string OtherCategory
        {
            get { return _otherCategory; }
        }

        /// <summary>
        /// Indicates whether to automatically assign the commitment item (Subcontract/Purchase Order Cost Codes).
        /// </summary>
        public bool AutoAssignCommitmentItem
        {
            get { return _autoAssignCommitmentItem; }
        }

        /// <summary>
        /// Indicates if weather and site conditions are enabled for Job Records.
        /// </summary>
        public bool IncludeWeatherSiteConditions
        {
            get { return _includeWeatherSiteConditions; }
        }
       
        /// <summary>
        /// Indicates if labor section is enabled for Job Records.
        /// </summary>
        public bool IncludeLabor
        {
            get { return _includeLabor; }
        }
       
        /// <summary>
        /// Indicates if subcontractors section is enabled for Job Records.
        /// </summary>
        public bool IncludeSubcontractors
        {
            get { return _includeSubcontractors; }
        }
      
        /// <summary>
        /// Indicates if equipment section is enabled for Job Records.
        /// </summary>
        public bool IncludeEquipment
        {
            get { return _includeEquipment; }
        }
      
        /// <summary>
        /// Indicates if materials section is enabled for Job Records.
        /// </summary>
        public bool IncludeMaterials
        {
            get { return _includeMaterials; }
        }
        
        /// <summary>
        /// Indicates if payroll time section is enabled for Job Records.
        /// </summary>
        public bool IncludePayrollTime
        {
            get { return _includePayrollTime; }
        }
        
        /// <summary>
        /// Indicates if Work Activities and Progress section is enabled for  Job Records.
        /// </summary>
        public bool IncludeWorkActivitiesAndProgress
        {
            get { return _includeWorkActivitiesAndProgress; }
        }
       
        /// <summary>
        /// Indicates if Extras, Work Orders and Change Order section is enabled for  Job Records.
        /// </summary>
        public bool IncludeExtrasWorkOrdersChangeOrders
        {
            get { return _includeExtrasWorkOrdersChangeOrders; }
        }
       
        /// <summary>
        /// Indicates if Events section is enabled for  Job Records.
        /// </summary>
        public bool IncludeEvents
        {
            get { return _includeEvents; }
        }
        
        /// <summary>
        /// Indicates if Visitors section is enabled for  Job Records.
        /// </summary>
        public bool IncludeVisitors
        {
            get { return _includeVisitors; }
        }
        
        /// <summary>
        /// Indicates if journal entries section is enabled for  Job Records.
        /// </summary>
        public bool IncludeJournalEntries
        {
            get { return _includeJournalEntries; }
        }

        /// <summary>
        /// Indicates if Job records are archived.
        /// </summary>
        public bool ArchivedFile
        {
            get { return _archivedFile; }
        }
        #endregion // Property Accessors

        #region Private Methods
        /// <summary>
        /// Populates the fields with the DataRow provided.
        /// </summary>
        /// <param name="drSettingsRow">The row containing the data necessary for populating the fields.</param>
        private void _PopulateFields(DataRow drSettingsRow)
        {
            #region Populating the fields
            // Text settings use ToString, so a DBNull column gives an empty string instead of
            // throwing.
            _transmittalForm = drSettingsRow[Constants.Settings.TransmittalForm].ToString();
            _rfiForm = drSettingsRow[Constants.Settings.RFIForm].ToString();
            _submittalForm = drSettingsRow[Constants.Settings.SubmittalForm].ToString();
            _meetingMinutesForm = drSettingsRow[Constants.Settings.MeetingMinutesForm].ToString();
            _drawingForm = drSettingsRow[Constants.Settings.DrawingForm].ToString();
            _fieldReportForm= drSettingsRow[Constants.Settings.FieldReportForm].ToString();
            _changeRequestForm = drSettingsRow[Constants.Settings.ChangeRequestForm].ToString();
            _changeOrderForm = drSettingsRow[Constants.Settings.ChangeOrderForm].ToString();
            _subcontractChangeOrderForm = drSettingsRow[Constants.Settings.SubcontractChangeOrderForm].ToString();
            _purchaseOrderChangeOrderForm = drSettingsRow[Constants.Settings.PurchaseOrderChangeOrderForm].ToString();
            // Flag settings are cast directly, so a DBNull or non-bool column throws and leaves
            // the fields only partly updated.
            _showContractAmount = (bool)drSettingsRow[Constants.Settings.ShowContractAmount];
            _useLastJob = (bool)drSettingsRow[Constants.Settings.UseLastJob];
            _includeAttachmentsWhenSending = (bool)drSettingsRow[Constants.Settings.IncludeAttachmentsWhenSending];
            _includeAttachmentsOnTransmittals = (bool)drSettingsRow[Constants.Settings.IncludeAttachmentsOnTransmittals];
            _jobRSEnabled =  (bool)drSettingsRow[Constants.Settings.JobRSEnabled];
            // The category settings are also read as text, so a DBNull gives an empty string.
            _laborCategory =  drSettingsRow[Constants.Settings.LaborCategory].ToString();
            _materialCategory = drSettingsRow[Constants.Settings.MaterialCategory].ToString();
            _subcontractCategory =  drSettingsRow[Constants.Settings.SubcontractCategory].ToString();
            _equipmentCategory =  drSettingsRow[Constants.Settings.EquipmentCategory].ToString();
            _overheadCategory =  drSettingsRow[Constants.Settings.OverheadCategory].ToString();
            _otherCategory =  drSettingsRow[Constants.Settings.OtherCategory].ToString();
            // From here on every setting is a bool cast; a DBNull in any of them throws and stops
            // the remaining fields being set.
            _autoAssignCommitmentItem = (bool)drSettingsRow[Constants.Settings.AutoAssignCommitmentItem];
            _includeWeatherSiteConditions = (bool)drSettingsRow[Constants.Settings.IncludeWeatherSiteConditions];
            _includeLabor = (bool)drSettingsRow[Constants.Settings.IncludeLabor];
            _includeSubcontractors = (bool)drSettingsRow[Constants.Settings.IncludeSubcontractors];
            _includeEquipment = (bool)drSettingsRow[Constants.Settings.IncludeEquipment];
            _includeMaterials = (bool)drSettingsRow[Constants.Settings.IncludeMaterials];
            _includePayrollTime = (bool)drSettingsRow[Constants.Settings.IncludePayrollTime];
            _includeWorkActivitiesAndProgress = (bool)drSettingsRow[Constants.Settings.IncludeWorkActivitiesAndProgress];
            _includeExtrasWorkOrdersChangeOrders = (bool)drSettingsRow[Constants.Settings.IncludeExtrasWorkOrdersChangeOrders];
            _includeEvents = (bool)drSettingsRow[Constants.Settings.IncludeEvents];
            _includeVisitors = (bool)drSettingsRow[Constants.Settings.IncludeVisitors];
            _includeJournalEntries = (bool)drSettingsRow[Constants.Settings.IncludeJournalEntries];
            _archivedFile = (bool)drSettingsRow[Constants.Settings.ArchivedFile];
            #endregion // Populating the fields
        }

        #endregion // Private Methods
    }
}
