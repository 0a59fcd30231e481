using System;
using Sage.Business.Security;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AcctgInfrastructure.Services
{
    /// <summary>
    /// Answers the task security questions of the services for the logged-on user of the open
    /// company, by the company's security data.
    /// </summary>
    public class TaskSecurityService : ITaskSecurityService
    {
        private const string AdministratorRole = "Administrator";

        /// <summary>
        /// True when the user may perform the numbered task of the application.
        /// </summary>
        public bool AccessAllowed(short taskId, string application)
        {
            return SecurityServices.AccessAllowed(taskId, application);
        }

        /// <summary>
        /// True when the user may perform the named task. Without security in force every task is
        /// allowed; with it, named tasks cannot be matched to the numbered grants of the security
        /// data, so the question is refused.
        /// </summary>
        public bool AccessAllowed(string task)
        {
            if (!SecurityServices.EnforceSecurityRestrictions())
            {
                return true;
            }
            throw new NotSupportedException("The named task '" + task + "' cannot be checked against the company's security data.");
        }

        /// <summary>
        /// The logged-on user's name.
        /// </summary>
        public string CurrentUserIdentifier()
        {
            return SecurityServices.CurrentUserIdentifier();
        }

        /// <summary>
        /// True when security is not in force or the user belongs to the administrator role.
        /// </summary>
        public bool CurrentUserIsApplicationAdministrator()
        {
            return !SecurityServices.EnforceSecurityRestrictions() || SecurityServices.CurrentUserIsRoleMember(AdministratorRole);
        }
    }
}
