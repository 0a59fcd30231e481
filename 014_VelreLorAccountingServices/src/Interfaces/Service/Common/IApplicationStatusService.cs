using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Interfaces.Service.Common
{
    /// <summary>
    /// Methods for checking the availability of applications, or their components.
    /// </summary>
    public interface IApplicationStatusService : IService
    {
        /// <summary>
        /// Checks if the main file for the specified application exists in the current application directory.
        /// </summary>
        /// <param name="abbr">Application abbreviation (refer to InstalledApplications list).</param>
        /// <returns>True if the file exists, false if not.</returns>
        bool IsApplicationFileAvailable(string abbr);

        /// <summary>
        /// Checks if the current user has Application Admin permissions
        /// </summary>
        /// <returns>True if the user has App Admin permissions. False if not.</returns>
        bool CurrentUserIsApplicationAdministrator();

        /// <summary>
        /// Checks license to see if the application is licensed.
        /// </summary>
        /// <param name="abbr">Application abbreviation (refer to InstalledApplications list).</param>
        /// <returns>True if licensed, false if not.</returns>
        Task<bool> IsApplicationInstalledAsync(string abbr);

        /// <summary>
        /// Checks a system setting to determine if the integration between 'abbr1' application and 'abbr2' application is active.
        /// </summary>
        /// <param name="abbr1">First application abbreviation (refer to InstalledApplications list).</param>
        /// <param name="abbr2">Second application abbreviation (refer to InstalledApplications list).</param>
        /// <returns>True if integration is active, false if not.</returns>
        Task<bool> IsInterfaceActiveAsync(string abbr1, string abbr2);
    }
}
