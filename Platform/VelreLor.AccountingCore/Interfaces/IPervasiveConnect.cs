using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Pervasive connect: the members the services of part 014 call.
    /// </summary>
    public interface IPervasiveConnect
    {
        /// <summary>The file num.</summary>
        int GetFileNum(string p0, int iTransID);
    }
}
