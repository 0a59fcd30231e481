/*
 * Validation contract for address book searches and contact IDs; the search request check also
 * takes a view type string.
 */
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingServices.Interfaces.Validator
{
    public interface IAddressBookSQLServiceValidator
    {
        void ValidateAdvancedSearch(JCLAdvancedSearchDTO dto);
        void ValidateContactId(string contact_Id);
        void ValidateSearchRequest(AdvancedSearchDTO dto, string ABViewType);

    }
}
