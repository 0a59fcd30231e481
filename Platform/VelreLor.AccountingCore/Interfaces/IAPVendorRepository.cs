using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IAPVendorRepository: the members the services of part 014 call.
    /// </summary>
    public interface IAPVendorRepository
    {
        /// <summary>Member the callers use.</summary>
        APVendor Get(string p0);
    }
}
