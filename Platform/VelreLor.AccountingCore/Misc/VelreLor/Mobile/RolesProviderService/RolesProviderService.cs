using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.Mobile.RolesProviderService
{
    /// <summary>
    /// Answers whether the current user holds a named task ("MP > Finalize Field Reports") through the
    /// company's task security.
    /// </summary>
    public class RolesProviderService : IRolesProviderService
    {
        private readonly ITaskSecurityService _taskSecurityService;

        /// <summary>Answers through the task security of the open company.</summary>
        public RolesProviderService(ITaskSecurityService taskSecurityService)
        {
            _taskSecurityService = taskSecurityService;
        }

        /// <summary>True when the current user may perform the named task.</summary>
        public bool AuthorizeForCurrentUser(string task)
        {
            return _taskSecurityService.AccessAllowed(task);
        }
    }
}
