using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.DTO;
using Sage.SUDA.dbo;

namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Address book contact service
    /// </summary>
    public interface IAddressBookSQLService
    {
        /// <summary>
        /// Search Person Contacts for advanced search
        /// </summary>
        /// <param name="dto">Advanced Search DTO</param>
        /// <returns>Person Contact Return</returns>
        PersonContactReturn SearchPersonContacts(AdvancedSearchDTO dto);


        /// <summary>
        /// Search Company Contacts for advanced search
        /// </summary>
        /// <param name="dto">Advanced Search DTO</param>
        /// <returns>Company Contact Return</returns>
        CompanyContactReturn SearchCompanyContacts(AdvancedSearchDTO dto);

        /// <summary>
        /// Get Contact By ID
        /// </summary>
        /// <param name="contact_id">Contact ID</param>
        /// <returns>ABM_Master__Contact_View</returns>
        ABM_MASTER__CONTACT_VIEW GetContactById(string contact_id);

        /// <summary>
        /// Search Person Company Contacts (name search only)
        /// </summary>
        /// <param name="dto">Advanced Search DTO</param>
        /// <returns>PersonCompanyContactReturn</returns>
        PersonCompanyContactReturn SearchPersonCompanyContacts(AdvancedSearchDTO dto);

        /// <summary>
        /// Advanced Search
        /// </summary>
        /// <param name="dto">JCLAdvancedSearchDTO</param>
        /// <returns>Sage.SUDA.dbo.JobContactAdvancedList.EnhancedList</returns>
        JobContactAdvancedList.EnhancedList AdvancedSearch(JCLAdvancedSearchDTO dto);
    }
}
