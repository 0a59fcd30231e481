using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJM processing controls repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJMProcessingControlsRepository
    {
        /// <summary>The batch and increment.</summary>
        string GetBatchAndIncrement();
    }
}
