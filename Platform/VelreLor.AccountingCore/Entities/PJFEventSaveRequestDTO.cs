using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PJF Event Save Request DTO record, with the fields the services use.
    /// </summary>
    public class PJFEventSaveRequestDTO
    {
    }
}
