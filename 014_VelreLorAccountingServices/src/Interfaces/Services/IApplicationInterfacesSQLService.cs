namespace VelreLor.AccountingServices.Interfaces.Services
{
    /// <summary>
    /// Application Interfaces Service
    /// </summary>
    public interface IApplicationInterfacesSQLService
    {
        /// <summary>
        /// Whether the application interface is active.
        /// </summary>
        /// <param name="source">Source Application ID</param>
        /// <param name="destination">Destination Application ID</param>
        bool IsApplicationInterfaceActive(string source, string destination);
    }
}
