using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJFR header job repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRHeaderJobRepository
    {
        /// <summary>The records by jc job.</summary>
        PJJob GetByJcJob(object p0);
    }
}
