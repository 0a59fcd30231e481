using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// CMT general repository: the members the services of part 014 call.
    /// </summary>
    public interface ICMTGeneralRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        ICMTGeneral Get();
        /// <summary>Writes the changed record back.</summary>
        void Update(ICMTGeneral p0);
    }
}
