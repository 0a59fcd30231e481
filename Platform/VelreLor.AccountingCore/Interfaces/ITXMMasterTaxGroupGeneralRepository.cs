using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// TXM master tax group general repository: the members the services of part 014 call.
    /// </summary>
    public interface ITXMMasterTaxGroupGeneralRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        ITXMMasterTaxGroupGeneral Get(TXMMasterTaxGroupGeneralKey key);
    }
}
