/*
 * Declares validation for address book contacts. Each existence check returns a sequence of
 * strings. Some overloads also take a property name, and some variants also require the contact to
 * be a company or a person.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AcctgInfrastructure.Constants;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.AB.Validator
{
    public interface IABContactServiceValidator
    {
        IEnumerable<string> Exists(ABContactKey key);
        IEnumerable<string> Exists(ABContactKey key, string propertyName);
        IEnumerable<string> ExistsAndIsCompanyContact(ABContactKey key);
        IEnumerable<string> ExistsAndIsPersonContact(ABContactKey key);
        IEnumerable<string> ExistsAndIsCompanyContact(ABContactKey key, string propertyName);
        IEnumerable<string> ExistsAndIsPersonContact(ABContactKey key, string propertyName);

        void ValidateGet(ABContactKey key);

        /// <summary>
        /// ValidateSave is the only member that returns a bool; ValidateGet, ValidateAdd,
        /// ValidateUpdate and ValidateCompany return nothing.
        /// </summary>
        bool ValidateSave(ABContactFull entity, ABConstants.ContactTypeEnum contactType);

        void ValidateAdd(ABContactFull entity, ABConstants.ContactTypeEnum contactType);

        void ValidateUpdate(ABContactFull entity, ABConstants.ContactTypeEnum contactType);

        void ValidateCompany(ABContactFull entity);
    }
}
