using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.DataConnection
{
    /// <summary>
    /// SQL connection: the members the services of part 014 call.
    /// </summary>
    public interface ISQLConnection
    {
        /// <summary>The database.</summary>
        string Database { get; }
    }
}
