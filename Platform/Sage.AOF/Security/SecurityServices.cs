using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA;

namespace Sage.Business.Security
{
    /// <summary>
    /// The user's rights in the open company. Security is in force when the company data folder holds
    /// <c>Security/security.xml</c>: a DataSet with tables <c>UserRole(USERNAME, ROLE)</c> and
    /// <c>RoleTask(ROLE, APP, TASK)</c>. Without it every task is allowed.
    /// </summary>
    public static class SecurityServices
    {
        /// <summary>
        /// The security file of a company data folder.
        /// </summary>
        public static string GetSecurityFilePath(string companyDataFolder)
        {
            return Path.Combine(Path.Combine(companyDataFolder, "Security"), "security.xml");
        }

        /// <summary>
        /// The logged-on user's name.
        /// </summary>
        public static string CurrentUserIdentifier()
        {
            return ELNETIASessionFactory.GetELNETIASession().UserName;
        }

        /// <summary>
        /// The token the logged-on user authenticates with (the logon password).
        /// </summary>
        public static string CurrentUserAuthenticationToken()
        {
            return ELNETIASessionFactory.GetELNETIASession().Password;
        }

        /// <summary>
        /// True when the company has security in force.
        /// </summary>
        public static bool EnforceSecurityRestrictions()
        {
            return LoadSecurity() != null;
        }

        /// <summary>
        /// True when the company's security data can be read by this program.
        /// </summary>
        public static bool SecurityIsCompatible()
        {
            DataSet security = LoadSecurity();
            return security == null || (security.Tables.Contains("UserRole") && security.Tables.Contains("RoleTask"));
        }

        /// <summary>
        /// True when the logged-on user belongs to the role.
        /// </summary>
        public static bool CurrentUserIsRoleMember(string role)
        {
            DataSet security = LoadSecurity();
            if (security == null || !security.Tables.Contains("UserRole"))
            {
                return false;
            }

            foreach (DataRow row in security.Tables["UserRole"].Rows)
            {
                if (SameText(row["USERNAME"], CurrentUserIdentifier()) && SameText(row["ROLE"], role))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when security is not in force, or a role of the logged-on user is granted the task of the application.
        /// </summary>
        public static bool AccessAllowed(short task, string application)
        {
            DataSet security = LoadSecurity();
            if (security == null)
            {
                return true;
            }

            foreach (DataRow grant in security.Tables["RoleTask"].Rows)
            {
                if (SameText(grant["APP"], application) && Convert.ToInt32(grant["TASK"]) == task && CurrentUserIsRoleMember(grant["ROLE"].ToString()))
                {
                    return true;
                }
            }

            return false;
        }

        private static DataSet LoadSecurity()
        {
            string path = GetSecurityFilePath(ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder);
            if (!File.Exists(path))
            {
                return null;
            }

            DataSet security = new DataSet();
            security.ReadXml(path);
            return security;
        }

        private static bool SameText(object value, string text)
        {
            return string.Equals(Convert.ToString(value), text, StringComparison.OrdinalIgnoreCase);
        }
    }
}
