// The SQL repositories (VelreLor.AccountingSQLRepositories) that read vendors, jobs, job cost
// lists, attachments, change requests, drawings, field reports and RFIs from the replica views.
using System;
using System.Collections.Generic;
using Sage.SQL.Common;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>Reads AP tax groups.</summary>
    public interface IAPTaxGroupSQLRepository
    {
        /// <summary>The tax groups that meet the search.</summary>
        IEnumerable<APMTaxGroupDTO> GetList(APMTaxGroupListSearchDTO search);
    }

    /// <summary>Reads AP vendors.</summary>
    public interface IAPVendorSQLRepository
    {
        /// <summary>All vendors.</summary>
        List<APM_MASTER__VENDOR_Thin> GetList();

        /// <summary>The vendor <paramref name="vendorId"/>.</summary>
        APVendor GetVendor(string vendorId);
    }

    /// <summary>Reads and writes attachments of the GLOBAL database.</summary>
    public interface IAttachmentSQLRepository
    {
        /// <summary>Ties an attachment to a row of a table.</summary>
        bool AssociateAttachment(Guid attachmentId, TableEnumeration table, string rowId);

        /// <summary>Unties an attachment from a row of a table.</summary>
        bool RemoveAssociation(Guid attachmentId, TableEnumeration table, string rowId);

        /// <summary>The attachment with its contents (or its thumbnail).</summary>
        Attachment DownloadAttachment(Guid id, bool asThumbnail);

        /// <summary>The attachment's description.</summary>
        AttachmentDTO GetAttachment(Guid id);

        /// <summary>The number of attachments that meet the criteria.</summary>
        long GetCount(AttachmentCountCriteriaDTO criteria);

        /// <summary>The attachments that meet the criteria.</summary>
        IEnumerable<AttachmentDTO> GetList(AttachmentListCriteriaDTO criteria);

        /// <summary>The attachments that meet the search.</summary>
        AttachmentRepositorySearchDTO Search(AttachmentSearchDTO search);

        /// <summary>Replaces the metadata of an attachment.</summary>
        Attachment UpdateMetadata(Guid attachmentId, ICollection<MetaData> metadata);

        /// <summary>Stores a new attachment.</summary>
        AttachmentDTO UploadAttachment(Attachment attachment);
    }

    /// <summary>Reads job cost categories.</summary>
    public interface IJCMCategorySQLRepository
    {
        /// <summary>Whether the category exists on the job, extra and cost code.</summary>
        bool CheckIfJobExtraCostCodeCategoryExists(JCJobDTO job);

        /// <summary>The categories of a job, extra and cost code.</summary>
        IEnumerable<JCM_MASTER__CATEGORY_Thin> GetListByJobIdExtraAndCostCode(string job, string extra, string costCode);
    }

    /// <summary>Reads job cost codes.</summary>
    public interface IJCMCostCodeSQLRepository
    {
        /// <summary>Whether the cost code exists on the job and extra.</summary>
        bool CheckIfJobExtraCostCodeExists(JCJobDTO job);

        /// <summary>The cost codes of a job and extra.</summary>
        IEnumerable<JCM_MASTER__COST_CODE_Thin> GetListByJobIdAndExtra(JCMCostCodeListForPJFDTO request);
    }

    /// <summary>Reads job extras.</summary>
    public interface IJCMExtraSQLRepository
    {
        /// <summary>Whether the extra exists on the job.</summary>
        bool CheckIfJobExtraExists(JCJobDTO job);

        /// <summary>The extras of a job.</summary>
        IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(JCMExtraListDTO request);

        /// <summary>The extras of the job <paramref name="job"/>.</summary>
        IEnumerable<JCM_MASTER__EXTRA_Thin> GetListByJobId(string job);
    }

    /// <summary>Reads job cost jobs.</summary>
    public interface IJCMJobSQLRepository
    {
        /// <summary>Whether the job exists.</summary>
        bool Exists(string job);

        /// <summary>Whether the job has job cost settings.</summary>
        bool CheckIfJobSettingsExist(string job);

        /// <summary>All jobs.</summary>
        IEnumerable<JCM_MASTER__JOB_Thin> GetList();

        /// <summary>The jobs with their addresses.</summary>
        IEnumerable<JCM_MASTER__JOB_Thin> GetJobAddressList(JCMJobListDTO request);

        /// <summary>The job cost settings of the job.</summary>
        JCM_MASTER__JOB_SETTINGS GetJobSettings(string job);
    }

    /// <summary>Reads standard categories.</summary>
    public interface IJCMStandardCategorySQLRepository
    {
        /// <summary>All standard categories.</summary>
        List<JCM_MASTER__STANDARD_CATEGORY_Thin> GetList();
    }

    /// <summary>Reads standard cost codes.</summary>
    public interface IJCMStandardCostCodeSQLRepository
    {
        /// <summary>All standard cost codes.</summary>
        List<JCM_MASTER__STANDARD_COST_CODE_Thin> GetList();
    }

    /// <summary>Reads change requests.</summary>
    public interface IPJChangeRequestSQLRepository
    {
        /// <summary>Whether the project job exists.</summary>
        bool CheckIfJobExist(double jobIndex);

        /// <summary>Whether the change request number is taken on the job.</summary>
        bool CheckIfNumberExist(PJChangeRequestExistingNumberDTO request);

        /// <summary>Whether the change request exists.</summary>
        bool Exists(double changeRequestIndex);

        /// <summary>The columns of every price/cost estimate view.</summary>
        IReadOnlyCollection<PJVViewDetailsView> GetAllPriceCostEstimateViews();

        /// <summary>A page of change requests.</summary>
        PJD_DOCUMENT__CHANGE_REQUEST_Thin.EnhancedList GetChangeRequests(PJChangeRequestListDTO request);

        /// <summary>The contacts of a change request.</summary>
        IEnumerable<PJD_DOCUMENT__DOCUMENT_CONTACT_VIEW> GetContactRecordsByID(double changeRequestIndex);

        /// <summary>The last change request of the job.</summary>
        PJD_DOCUMENT__CHANGE_REQUEST_Thin GetLastChangeRequest(double jobIndex);

        /// <summary>The number of unapproved change requests of the job.</summary>
        long GetUnapprovedCount(string job);
    }

    /// <summary>Reads change request add-ons.</summary>
    public interface IPJDAddOnSQLRepository
    {
        /// <summary>A page of add-ons of a change request.</summary>
        PJD_DOCUMENT__ADDON_ChangeRequestListView.EnhancedList GetChangeRequestAddOns(PJCRPriceCostEstimateListDTO request);
    }

    /// <summary>Reads the drawing log.</summary>
    public interface IPJDrawingLogSQLRepository
    {
        /// <summary>A page of drawings.</summary>
        PJD_DOCUMENT__DRAWING_Thin.EnhancedList GetList(DrawingLogListDTO request);
    }

    /// <summary>Reads field reports.</summary>
    public interface IPJFieldReportSQLRepository
    {
        /// <summary>The field report with its job.</summary>
        FieldReportWithJobInfo GetByFieldReportId(double fieldReportId);

        /// <summary>The field report.</summary>
        PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetFieldReport(double fieldReportId);

        /// <summary>The number of field reports that meet the request.</summary>
        long GetFieldReportCount(PJFieldReportCountDTO request);

        /// <summary>A page of field reports.</summary>
        FieldReportWithJobInfo.EnhancedList GetFieldReports(FieldReportListDTO request);

        /// <summary>The field report before <paramref name="fieldReport"/> on its job.</summary>
        PJF_FIELDREPORTS__FIELD_REPORT_VIEW GetPreviousFieldReport(PJF_FIELDREPORTS__FIELD_REPORT_VIEW fieldReport);

        /// <summary>The number of field reports of the job with time not sent to payroll.</summary>
        long GetUnsentToPayrollFieldReportCount(string job);
    }

    /// <summary>Reads project jobs.</summary>
    public interface IPJMJobSQLRepository
    {
        /// <summary>Whether the project job exists.</summary>
        bool CheckIfJobExist(double jobIndex);

        /// <summary>Whether the project job <paramref name="job"/> exists.</summary>
        bool CheckIfJobExist(string job);

        /// <summary>Whether the job has project settings.</summary>
        bool CheckIfJobSettingsExist(string job);

        /// <summary>Whether the job <paramref name="jobIndex"/> has project settings.</summary>
        bool CheckIfJobSettingsExist(double jobIndex);

        /// <summary>The project job.</summary>
        PJM_MASTER__JOB_SETTINGS GetJob(string job);

        /// <summary>The project settings of the job.</summary>
        PJM_MASTER__JOB_SETTINGS GetJobSettings(string job);

        /// <summary>The project settings of the job <paramref name="jobIndex"/>.</summary>
        PJM_MASTER__JOB_SETTINGS GetJobSettings(double jobIndex);

        /// <summary>A page of jobs found by the advanced search.</summary>
        PJJobAdvancedSearch.EnhancedList JobAdvancedSearch(JobAdvancedSearchDTO search);

        /// <summary>A page of jobs that meet the search.</summary>
        PJM_MASTER__JOB_SETTINGS.EnhancedList Search(JobSearchDTO search);
    }

    /// <summary>Reads RFIs.</summary>
    public interface IPJRFISQLRepository
    {
        /// <summary>The number of RFIs that meet the request.</summary>
        long GetRFICount(PJRFICountDTO request);

        /// <summary>A page of RFIs.</summary>
        RFI_List.EnhancedList GetRFIList(RFIListDTO request);
    }

    /// <summary>Reads job spec sections.</summary>
    public interface IPJSpecSectionSQLRepository
    {
        /// <summary>The spec sections of a job.</summary>
        IEnumerable<PJM_MASTER__JOB_SPEC_SECTION_VIEW> GetListByJobIndex(JobSpecSectionListDTO request);
    }
}
