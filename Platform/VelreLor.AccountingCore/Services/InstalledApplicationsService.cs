using System.Threading.Tasks;
using VelraZo.ApplicationAccessor;
using VelreLor.SetupInfrastructure.Services;

namespace VelreLor.AccountingCore.Services
{
    /// <summary>
    /// Tells the services which applications the open company has installed (by their master data files).
    /// </summary>
    public class InstalledApplicationsService : IInstalledApplicationsService
    {
        /// <inheritdoc/>
        public Task<bool> IsApplicationInstalledAsync(string application)
        {
            return Task.Run(() => ApplicationAccessor.IsApplicationInstalled(application));
        }

        /// <summary>True when both applications of the interface are installed.</summary>
        public Task<bool> IsInterfaceActiveAsync(string application, string otherApplication)
        {
            return Task.Run(() => ApplicationAccessor.IsApplicationInstalled(application) && ApplicationAccessor.IsApplicationInstalled(otherApplication));
        }
    }
}
