using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PRX local tax group repository: the members the services of part 014 call.
    /// </summary>
    public interface IPRXLocalTaxGroupRepository
    {
        /// <summary>The all.</summary>
        IEnumerable<PRXLocalTaxGroup> GetAll();
    }
}
