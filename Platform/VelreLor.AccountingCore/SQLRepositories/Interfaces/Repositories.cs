// The SQL repositories (VelreLor.AccountingSQLRepositories.Interfaces.Repositories) that read
// field report observations, change orders, commitments, address book, equipment, payroll,
// reports, tags and settings from the replica views.
using System.Collections.Generic;
using Sage.GeneratedORM.Common;
using Sage.SQL.Common;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
    /// <summary>Reads the address book.</summary>
    public interface IAddressBookSQLRepository
    {
        /// <summary>A page of job contacts found by the advanced search.</summary>
        JobContactAdvancedList.EnhancedList AdvancedSearch(JCLAdvancedSearchDTO search);

        /// <summary>The contact <paramref name="contactId"/>.</summary>
        ABM_MASTER__CONTACT_VIEW GetContactById(string contactId);

        /// <summary>The companies that meet the search.</summary>
        CompanyContactReturn SearchCompanyContacts(AdvancedSearchDTO search);

        /// <summary>The persons with their companies that meet the search.</summary>
        PersonCompanyContactReturn SearchPersonCompanyContacts(AdvancedSearchDTO search);

        /// <summary>The persons that meet the search.</summary>
        PersonContactReturn SearchPersonContacts(AdvancedSearchDTO search);
    }

    /// <summary>Reads which application interfaces are active.</summary>
    public interface IApplicationInterfacesSQLRepository
    {
        /// <summary>Whether the interface from <paramref name="source"/> to <paramref name="target"/> is active.</summary>
        bool IsApplicationInterfaceActive(string source, string target);
    }

    /// <summary>Reads the billing print-time settings.</summary>
    public interface IBLPrintSettingsSQLRepository
    {
        /// <summary>The billing print-time settings row.</summary>
        BLM_MASTER__BL_PRINT_TIME_SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the billing settings.</summary>
    public interface IBLSettingsSQLRepository
    {
        /// <summary>The billing settings row.</summary>
        BLM_MASTER__BL_SETTINGS_VIEW GetSettings();
    }

    /// <summary>Reads the equipment list.</summary>
    public interface IEQEquipmentListSQLRepository
    {
        /// <summary>All equipment.</summary>
        IEnumerable<EQM_MASTER__EQUIPMENT_FORLIST> GetList();
    }

    /// <summary>Reads the equipment controls.</summary>
    public interface IEQSettingsSQLRepository
    {
        /// <summary>The equipment controls row.</summary>
        EQM_MASTER__EQ_CONTROLS_VIEW GetSettings();
    }

    /// <summary>Reads commitments.</summary>
    public interface IJCMCommitmentListViewSQLRepository
    {
        /// <summary>The commitments found by the advanced search.</summary>
        JCMCommitmentListReturnDTO AdvancedSearch(JCMCommitmentAdvancedSearchDTO search);

        /// <summary>The commitment items that meet the search.</summary>
        JCMCommitmentItemListReturnDTO CommitmentItemSearch(JCMCommitmentItemSearchDTO search);
    }

    /// <summary>Reads owner change orders.</summary>
    public interface IPJDChangeOrderSQLRepository
    {
        /// <summary>The change orders that meet the search.</summary>
        PJDChangeOrderListReturnDTO Search(PJDChangeOrderListSearchDTO search);
    }

    /// <summary>Reads commitment change order details.</summary>
    public interface IPJDCommitmentChangeOrderDetailSQLRepository
    {
        /// <summary>The commitment change order details that meet the search.</summary>
        PJDCommitmentChangeOrderDetailListReturnDTO Search(PJDCommitmentChangeOrderDetailListSearchDTO search);
    }

    /// <summary>Reads commitment change orders.</summary>
    public interface IPJDCommitmentChangeOrderSQLRepository
    {
        /// <summary>The commitment change orders that meet the search.</summary>
        PJDCommitmentChangeOrderSearchResult Search(PJDCommitmentChangeOrderListSearchDTO search);
    }

    /// <summary>Reads the equipment observations of field reports.</summary>
    public interface IPJFREquipmentSQLRepository
    {
        /// <summary>A page of equipment observations of a field report.</summary>
        PJF_FIELDREPORTS__EQUIPMENT_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO request);

        /// <summary>A page of equipment observations of the previous field report.</summary>
        PJF_FIELDREPORTS__EQUIPMENT_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFREquipmentListDTO request);
    }

    /// <summary>Reads the event observations of field reports.</summary>
    public interface IPJFREventSQLRepository
    {
        /// <summary>A page of event observations of a field report.</summary>
        PJF_FIELDREPORTS__EVENT_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO request);
    }

    /// <summary>Reads the extra-work observations of field reports.</summary>
    public interface IPJFRExtraSQLRepository
    {
        /// <summary>A page of extra-work observations of a field report.</summary>
        PJF_FIELDREPORTS__EXTRA_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO request);
    }

    /// <summary>Reads the journal entry observations of field reports.</summary>
    public interface IPJFRJournalEntrySQLRepository
    {
        /// <summary>A page of journal entry observations of a field report.</summary>
        PJF_FIELDREPORTS__JOURNAL_ENTRY_FORLIST.EnhancedList GetList(PJFRObservationListDTO request);
    }

    /// <summary>Reads the labor observations of field reports.</summary>
    public interface IPJFRLaborSQLRepository
    {
        /// <summary>A page of labor observations of a field report.</summary>
        PJF_FIELDREPORTS__LABOR_WITH_CONTACT.EnhancedList GetList(PJFRObservationListDTO request);

        /// <summary>A page of labor observations of the previous field report.</summary>
        PJF_FIELDREPORTS__LABOR_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRLaborListDTO request);
    }

    /// <summary>Reads the material observations of field reports.</summary>
    public interface IPJFRMaterialsSQLRepository
    {
        /// <summary>A page of material observations of a field report.</summary>
        PJF_FIELDREPORTS__MATERIAL_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO request);
    }

    /// <summary>Reads the payroll time observations of field reports.</summary>
    public interface IPJFRPayrollSQLRepository
    {
        /// <summary>A page of payroll time observations of a field report.</summary>
        PJF_FIELDREPORTS__PAYROLL_TIME_WITH_EMPLOYEE.EnhancedList GetList(PJFRObservationListDTO request);

        /// <summary>A page of payroll time observations of the previous field report.</summary>
        PJF_FIELDREPORTS__PAYROLL_TIME_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRPayrollListDTO request);
    }

    /// <summary>Reads the subcontractor observations of field reports.</summary>
    public interface IPJFRSubcontractorSQLRepository
    {
        /// <summary>A page of subcontractor observations of a field report.</summary>
        PJF_FIELDREPORTS__SUBCONTRACTOR_FORLIST.EnhancedList GetList(PJFRObservationListDTO request);

        /// <summary>A page of subcontractor observations of the previous field report.</summary>
        PJF_FIELDREPORTS__SUBCONTRACTOR_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRSubcontractorListDTO request);
    }

    /// <summary>Reads the visitor observations of field reports.</summary>
    public interface IPJFRVisitorSQLRepository
    {
        /// <summary>A page of visitor observations of a field report.</summary>
        PJF_FIELDREPORTS__VISITOR_WITH_CONTACTS.EnhancedList GetList(PJFRObservationListDTO request);
    }

    /// <summary>Reads the weather and site conditions observations of field reports.</summary>
    public interface IPJFRWeatherSQLRepository
    {
        /// <summary>A page of weather and site conditions observations of a field report.</summary>
        PJF_FIELDREPORTS__FR_WEATHER_SITE_CONDITIONS_FORLIST.EnhancedList GetList(PJFRObservationListDTO request);
    }

    /// <summary>Reads the work activity observations of field reports.</summary>
    public interface IPJFRWorkActivitiesSQLRepository
    {
        /// <summary>A page of work activity observations of a field report.</summary>
        PJF_FIELDREPORTS__WORK_ACTIVITIES_WITH_CONTACT_AND_JC_INFO.EnhancedList GetList(PJFRObservationListDTO request);

        /// <summary>A page of work activity observations of the previous field report.</summary>
        PJF_FIELDREPORTS__WORK_ACTIVITIES_PREFILL_PREVIOUS.EnhancedList GetListPreFillPrevious(PJFRWorkActivitiesListDTO request);
    }

    /// <summary>Reads the distribution lists of jobs.</summary>
    public interface IPJJobDistributionListSQLRepository
    {
        /// <summary>The distribution lists of the job.</summary>
        DistributionListContactReturn GetListOfDLsByJob(PJJobDistributionListDTO request);
    }

    /// <summary>Reads employees.</summary>
    public interface IPREmployeeSQLRepository
    {
        /// <summary>The employees not terminated whose ID or name contains <paramref name="search"/>.</summary>
        IEnumerable<PRM_MASTER__EMPLOYEE_Thin> GetListExcludingTerminatedEmployeesWithSearch(string search);
    }

    /// <summary>Reads pay IDs.</summary>
    public interface IPRPayIDSQLRepository
    {
        /// <summary>All pay IDs.</summary>
        IEnumerable<PRS_SYSTEM__PAY_Thin> GetList();

        /// <summary>The pay IDs field reports may use.</summary>
        IEnumerable<PRS_SYSTEM__PAY_Thin> GetListForFieldReports();
    }

    /// <summary>Reads and writes report groups.</summary>
    public interface IReportGroupSQLRepository
    {
        /// <summary>Deletes the group.</summary>
        void DeleteReportGroup(ReportGroupDefinition group);

        /// <summary>All groups with their reports.</summary>
        IEnumerable<ReportGroupDefinition> GetList();

        /// <summary>A page of groups that meet the search.</summary>
        ReportGroup.EnhancedList GetList(ReportGroupSearchDTO search);

        /// <summary>The group <paramref name="id"/> with its reports.</summary>
        ReportGroupDefinition GetReportGroup(System.Guid id);

        /// <summary>The group named <paramref name="name"/>; null when none.</summary>
        ReportGroup GetReportGroupByName(string name);

        /// <summary>Stores the group.</summary>
        ReportGroupDefinition Save(ReportGroupSaveDTO group);
    }

    /// <summary>Reads tags.</summary>
    public interface ITagSQLRepository
    {
        /// <summary>A page of tags that meet the search.</summary>
        Tag.EnhancedList GetList(TagSearchDTO search);
    }

    /// <summary>Reads whether the user accepted the weather disclaimer.</summary>
    public interface IWeatherDisclaimerStatusRepository
    {
        /// <summary>Whether the current user accepted the weather disclaimer.</summary>
        bool UserHasAcceptedWeatherDisclaimer();
    }

    /// <summary>
    /// The commitment change orders a search found, as the repository reads them.
    /// </summary>
    public class PJDCommitmentChangeOrderSearchResult
    {
        /// <summary>
        /// The commitment change orders found.
        /// </summary>
        public List<PJDCommitmentChangeOrderItemDTO> Items { get; set; } = new List<PJDCommitmentChangeOrderItemDTO>();

        /// <summary>
        /// The list the search service returns.
        /// </summary>
        public PJDCommitmentChangeOrderListReturnDTO ToDTO()
        {
            return new PJDCommitmentChangeOrderListReturnDTO { Items = Items };
        }
    }
}
