// Stand-in for the Pervasive "Accounting Data" provider: runs the text and system-procedure commands.
using System;
using System.Collections;
using System.Data;

namespace Sage.Data.ELNETIA.Provider
{
    /// <summary>Runs a command of a tsDbCommand on a company folder.</summary>
    public static class CommandRunner
    {
        /// <summary>Runs the command and gives its result.</summary>
        public static DataSet Run(string folder, CommandType commandType, string commandText, Hashtable parameters, out int recordsAffected)
        {
            throw new NotImplementedException();
        }
    }
}
