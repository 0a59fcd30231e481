using System;
using System.Collections.Generic;

namespace Sage.Business.Security
{
    /// <summary>
    /// The company's security roles, as the setup windows list them for a record's security ID.
    /// </summary>
    public interface ISecuritySetup
    {
        /// <summary>
        /// The roles of the company: ID, name and description of each.
        /// </summary>
        IEnumerable<Tuple<string, string, string>> GetRoles();
    }
}
