using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// AB Group record as the services use it.
    /// </summary>
    public class ABGroup : EntityBase<ABGroupKey>
    {
    }
}
