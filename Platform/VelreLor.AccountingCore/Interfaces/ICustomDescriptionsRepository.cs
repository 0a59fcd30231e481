using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// ICustomDescriptionsRepository: the members the services of part 014 call.
    /// </summary>
    public interface ICustomDescriptionsRepository
    {
        /// <summary>Member the callers use.</summary>
        bool GetCapitals(short p0);
        /// <summary>Member the callers use.</summary>
        int GetFieldWidth(int p0);
        /// <summary>Member the callers use.</summary>
        string GetSectionDescription(int p0, int p1, object p2);
        /// <summary>Member the callers use.</summary>
        bool IsValidEntry(int p0, int p1, string p2, ref string p3);
        /// <summary>Member the callers use.</summary>
        string ReplaceCustomDescriptions(object p0);
    }
}
