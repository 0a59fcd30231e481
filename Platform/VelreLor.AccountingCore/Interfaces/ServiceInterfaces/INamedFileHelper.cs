using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// Named file helper: the members the services of part 014 call.
    /// </summary>
    public interface INamedFileHelper
    {
    }
}
