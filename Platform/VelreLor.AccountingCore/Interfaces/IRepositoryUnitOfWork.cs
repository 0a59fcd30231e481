using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// Repository unit of work: the members the services of part 014 call.
    /// </summary>
    public interface IRepositoryUnitOfWork
    {
        /// <summary>Register repository.</summary>
        void RegisterRepository(object p0);
        /// <summary>Save.</summary>
        void Save(object p0);
    }
}
