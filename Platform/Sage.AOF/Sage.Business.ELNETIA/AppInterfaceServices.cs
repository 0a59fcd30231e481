using Sage.Business.ELNETIA.AppDataServices;

namespace Sage.Business.ELNETIA
{
    /// <summary>
    /// Tells which application interfaces of the open company are active: an interface is active when the
    /// company has both applications installed.
    /// </summary>
    public class AppInterfaceServices
    {
        /// <summary>
        /// Whether the source application's interface to the target is active; gives the interface when it is,
        /// else null.
        /// </summary>
        public bool GetActiveInterfaceInfo(string sourceApplication, string targetApplication, out IAppInterface appInterface)
        {
            bool active = VelraZo.ApplicationAccessor.ApplicationAccessor.IsApplicationInstalled(sourceApplication)
                && VelraZo.ApplicationAccessor.ApplicationAccessor.IsApplicationInstalled(targetApplication);
            appInterface = active ? new AppInterface(sourceApplication, targetApplication) : null;
            return active;
        }
    }
}
