using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PRX state tax group repository: the members the services of part 014 call.
    /// </summary>
    public interface IPRXStateTaxGroupRepository
    {
        /// <summary>The all.</summary>
        IEnumerable<PRXStateTaxGroup> GetAll();
    }
}
