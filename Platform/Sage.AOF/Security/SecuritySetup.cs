using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Data.ELNETIA;

namespace Sage.Business.Security
{
    /// <summary>
    /// The company's security roles from <c>Security/security.xml</c>: table <c>Role(ROLEID, ROLE, DESCRIPTION)</c>
    /// when the file has one, else each role named in <c>UserRole</c> (its name is its ID). Without the file there is none.
    /// </summary>
    public class SecuritySetup : ISecuritySetup
    {
        /// <inheritdoc/>
        public IEnumerable<Tuple<string, string, string>> GetRoles()
        {
            string path = SecurityServices.GetSecurityFilePath(ELNETIASessionFactory.GetELNETIASession().CompanyDataFolder);
            if (!File.Exists(path))
            {
                return Enumerable.Empty<Tuple<string, string, string>>();
            }

            var security = new DataSet();
            security.ReadXml(path);
            if (security.Tables.Contains("Role"))
            {
                return security.Tables["Role"].Rows.Cast<DataRow>()
                    .Select(r => Tuple.Create(Convert.ToString(r["ROLEID"]), Convert.ToString(r["ROLE"]), Convert.ToString(r["DESCRIPTION"])))
                    .ToList();
            }

            return security.Tables.Contains("UserRole")
                ? security.Tables["UserRole"].Rows.Cast<DataRow>().Select(r => Convert.ToString(r["ROLE"])).Distinct()
                    .Select(role => Tuple.Create(role, role, role)).ToList()
                : Enumerable.Empty<Tuple<string, string, string>>();
        }
    }
}
