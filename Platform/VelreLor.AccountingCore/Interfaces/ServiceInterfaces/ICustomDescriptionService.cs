using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// Custom description service: the members the services of part 014 call.
    /// </summary>
    public interface ICustomDescriptionService
    {
        /// <summary>The custom description.</summary>
        string GetCustomDescription(string p0);
        /// <summary>The custom description async.</summary>
        Task<string> GetCustomDescriptionAsync(string p0);
        /// <summary>The key field info.</summary>
        KeyFieldInfo GetKeyFieldInfo(int p0, int p1);
    }
}
