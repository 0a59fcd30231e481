// Stand-in for the Pervasive engine client's connection information (the company data folder, user and flags).
using System;
using System.Collections.Generic;
using Sage.Data.ELNETIA.Connect;

namespace Sage.Data.AOF
{
    /// <summary>What a data accessor connects to.</summary>
    public interface IConnectionInfo
    {
        /// <summary>The data folder.</summary>
        string Database { get; }

        /// <summary>The connection string.</summary>
        string ConnectionString { get; }
    }
}

namespace Sage.Data.ELNETIA.Connect
{
    /// <summary>Flags of a connection.</summary>
    public enum ConnectionFlags
    {
        /// <summary>Check that the data files are of a compatible version.</summary>
        DoCompatibilityCheck,
    }
}

namespace Sage.Data.ELNETIA
{
    /// <summary>A connection to a company data folder through the Pervasive engine.</summary>
    public class ELNETIAPervasiveConnectionInfo : Sage.Data.AOF.IConnectionInfo
    {
        private readonly Dictionary<string, bool> _flags = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _licenses = new List<string>();

        /// <summary>Creates the connection information for a data folder and user.</summary>
        public ELNETIAPervasiveConnectionInfo(string database, string userId, string password)
        {
            Database = database;
            UserId = userId;
            Password = password;
        }

        /// <summary>The data folder.</summary>
        public string Database { get; set; }

        /// <summary>The user.</summary>
        public string UserId { get; set; }

        /// <summary>The password.</summary>
        public string Password { get; set; }

        /// <summary>The connection string: <c>provider=Accounting Data;dbq=&lt;folder&gt;;uid=..;pwd=..</c> and the flags.</summary>
        public string ConnectionString
        {
            get
            {
                string text = "provider=Accounting Data;dbq=" + Database + ";uid=" + UserId + ";pwd=" + Password + ";";
                foreach (KeyValuePair<string, bool> flag in _flags)
                {
                    text += flag.Key + "=" + (flag.Value ? "true" : "false") + ";";
                }

                return text;
            }
        }

        /// <summary>Adds the licences the connection presents.</summary>
        public void ApplyLicenses(string[] licenses)
        {
            _licenses.AddRange(licenses);
        }

        /// <summary>Sets a connection flag.</summary>
        public void SetFlag(ConnectionFlags flag, bool value)
        {
            SetFlag(flag == ConnectionFlags.DoCompatibilityCheck ? "do_compatibility_check" : flag.ToString(), value);
        }

        /// <summary>Sets a connection flag by name.</summary>
        public void SetFlag(string flag, bool value)
        {
            _flags[flag] = value;
        }
    }

    /// <summary>The connection to the accounting data of a company folder.</summary>
    public class AccountingConnectionInfo : ELNETIAPervasiveConnectionInfo
    {
        /// <summary>Creates the connection information for a data folder and user.</summary>
        public AccountingConnectionInfo(string database, string userId, string password)
            : base(database, userId, password)
        {
        }
    }
}
