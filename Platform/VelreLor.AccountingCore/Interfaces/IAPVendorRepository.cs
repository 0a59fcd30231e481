using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// AP vendor repository: the members the services of part 014 call.
    /// </summary>
    public interface IAPVendorRepository
    {
        /// <summary>The matching record, or null when there is none.</summary>
        APVendor Get(string p0);
    }
}
