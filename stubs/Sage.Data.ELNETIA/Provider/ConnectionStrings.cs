// Stand-in for the Pervasive "Accounting Data" provider: reading its connection strings.
using System;

namespace Sage.Data.ELNETIA.Provider
{
    /// <summary>Reads the parts of a connection string <c>provider=Accounting Data;dbq=&lt;folder&gt;;uid=..;pwd=..</c>.</summary>
    public static class ConnectionStrings
    {
        /// <summary>The company data folder (<c>dbq</c>) the connection string names.</summary>
        public static string Folder(string connectionString)
        {
            foreach (string part in (connectionString ?? string.Empty).Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("dbq", StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(equals + 1).Trim();
                }
            }

            throw new ArgumentException("The connection string names no data folder (dbq=): " + connectionString);
        }
    }
}
