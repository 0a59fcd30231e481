using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// ICustomDescriptionService: the members the services of part 014 call.
    /// </summary>
    public interface ICustomDescriptionService
    {
        /// <summary>Member the callers use.</summary>
        string GetCustomDescription(string p0);
        /// <summary>Member the callers use.</summary>
        Task<string> GetCustomDescriptionAsync(string p0);
        /// <summary>Member the callers use.</summary>
        KeyFieldInfo GetKeyFieldInfo(int p0, int p1);
    }
}
