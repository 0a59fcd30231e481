using System;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA;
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
        /// True when the user may perform the named task ("JC > Post Entries"). Without security in force
        /// every task is allowed; with it, a role of the user must be granted the task by name (a RoleTask
        /// row whose TASKNAME is the task).
        /// </summary>
        public bool AccessAllowed(string task)
        {
            if (!SecurityServices.EnforceSecurityRestrictions())
            {
                return true;
            }

            DataSet security = new DataSet();
            security.ReadXml(SecurityServices.GetSecurityFilePath(ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder));
            DataTable grants = security.Tables["RoleTask"];
            return grants != null && grants.Columns.Contains("TASKNAME") && grants.Rows.Cast<DataRow>().Any(g =>
                string.Equals(Convert.ToString(g["TASKNAME"]), task, StringComparison.OrdinalIgnoreCase) && SecurityServices.CurrentUserIsRoleMember(Convert.ToString(g["ROLE"])));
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
