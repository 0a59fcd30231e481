using Sage.Business.ELNETIA;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// Tells whether an application interface of the company is active, as the application data services tell it.
    /// </summary>
    public class ApplicationInterfacesSQLRepository : IApplicationInterfacesSQLRepository
    {
        /// <summary>Whether the source application's interface to the target is active.</summary>
        public bool IsApplicationInterfaceActive(string source, string target)
        {
            IAppInterface appInterface;
            return new AppInterfaceServices().GetActiveInterfaceInfo(source, target, out appInterface);
        }
    }
}
