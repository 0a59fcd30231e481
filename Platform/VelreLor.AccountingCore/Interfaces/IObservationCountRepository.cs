using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Observation count repository: the members the services of part 014 call.
    /// </summary>
    public interface IObservationCountRepository
    {
        /// <summary>The observation count.</summary>
        int GetObservationCount(double p0);
    }
}
