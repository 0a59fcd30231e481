/*
 * Handles address book lookups: each public method first hands its input to a validator resolved
 * from the Unity container, then returns the repository's result. The three contact searches share
 * one validation method and differ only in the view-type name passed to it, which tells the
 * validator which view the search targets. GetContactById also turns a missing contact into a
 * ValidationException.
 */
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingServices.Interfaces.Validator;
using VelreLor.AccountingSQLRepositories.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.SUDA.dbo;
using VelreLor.AccountingCore.Models;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Validator;

namespace VelreLor.AccountingServices.Services
{
    public class AddressBookSQLService : IAddressBookSQLService
    {
        private IAddressBookSQLRepository _repository;
        private IAddressBookSQLServiceValidator _validator;
        public AddressBookSQLService(IUnityContainer container)
        {
            _repository = container.Resolve<IAddressBookSQLRepository>();
            _validator = container.Resolve<IAddressBookSQLServiceValidator>();
        }
        public CompanyContactReturn SearchCompanyContacts(AdvancedSearchDTO dto)
        {
            // The view type enum value is passed as its name string, for example "ABCompanyView".
            _validator.ValidateSearchRequest(dto, AddressBookSQLServiceValidator.AB_SUDA_ViewType.ABCompanyView.ToString());
            return _repository.SearchCompanyContacts(dto);
        }

        public PersonCompanyContactReturn SearchPersonCompanyContacts(AdvancedSearchDTO dto)
        {
            _validator.ValidateSearchRequest(dto, AddressBookSQLServiceValidator.AB_SUDA_ViewType.ABPersonCompanyView.ToString());
            return _repository.SearchPersonCompanyContacts(dto);
        }

        public PersonContactReturn SearchPersonContacts(AdvancedSearchDTO dto)
        {
            _validator.ValidateSearchRequest(dto, AddressBookSQLServiceValidator.AB_SUDA_ViewType.ABPersonView.ToString());
            return _repository.SearchPersonContacts(dto);
        }

        public ABM_MASTER__CONTACT_VIEW GetContactById(string contact_id)
        {
            _validator.ValidateContactId(contact_id);

            // A null result is never returned to the caller; it becomes the error raised below.
            var contact = _repository.GetContactById(contact_id);

            if (contact == null)
            {
                var errors = new List<string>
                {
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, "Contact")
                };
                // Empty strings fill the first two constructor arguments, and the single message
                // says the contact does not exist.
                throw new ValidationException(string.Empty, string.Empty, errors.ToList());
            }

            return contact;
        }

		public JobContactAdvancedList.EnhancedList AdvancedSearch(JCLAdvancedSearchDTO dto)
		{
			_validator.ValidateAdvancedSearch(dto);
			return _repository.AdvancedSearch(dto);
		}
	}
}
