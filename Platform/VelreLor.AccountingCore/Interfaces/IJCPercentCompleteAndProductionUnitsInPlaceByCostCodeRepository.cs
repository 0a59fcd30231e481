using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC percent complete and production units in place by cost code repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository : IEnhancedRepository<JCPercentCompleteAndProductionUnitsInPlaceByCostCode, JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey>
    {
    }
}
