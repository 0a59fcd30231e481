using VelreLor.AccountingServices.PR.Model;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PR
{
    /// <summary>
    /// Public-facing API that will encapsulate all core and server side logic related to the PRMEmployee table
    /// </summary>
    public interface IPREmployeeSetupService
    {
        /// <summary>
        /// Gets a dictionary for a given list
        /// </summary>
        /// <returns></returns>
        IDictionary<string, string> GetAllList();

        /// <summary>
        /// Gets a list from getAll method
        /// </summary>
        /// <returns></returns>
        IEnumerable<PREmployeeModel> GetAll();

        /// <summary>
        /// Gets a PR Employee
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        PREmployeeModel Get(string key);

        /// <summary>
        /// Gets the initial index value
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        int GetInitialIndexValue(string key);

        /// <summary>
        /// Gets the custom description
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        string GetCustomDescription(string source);
        /// <summary>
        /// Gets the custom label for a given field
        /// </summary>
        /// <param name="field">field name</param>
        /// <returns></returns>
        string GetCustomLabel(string field);
        /// <summary>
        /// Sets the custom label value for the field name
        /// </summary>
        /// <param name="field">field name</param>
        /// <param name="value">field label</param>
        void SetCustomLabel(string field, string value);
    }
}
