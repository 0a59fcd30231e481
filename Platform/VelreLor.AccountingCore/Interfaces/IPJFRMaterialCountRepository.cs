using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PJFR material count repository: the members the services of part 014 call.
    /// </summary>
    public interface IPJFRMaterialCountRepository : IObservationCountRepository
    {
    }
}
