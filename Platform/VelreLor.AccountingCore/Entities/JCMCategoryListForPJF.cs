using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// JCM Category List For PJF record as the services use it.
    /// </summary>
    public class JCMCategoryListForPJF
    {
    }
}
