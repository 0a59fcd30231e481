using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IPRMEmployeeRepository: the members the services of part 014 call.
    /// </summary>
    public interface IPRMEmployeeRepository
    {
        /// <summary>Member the callers use.</summary>
        bool Exists(object p0);
        /// <summary>Member the callers use.</summary>
        void Add(PRMEmployee p0);
        /// <summary>Member the callers use.</summary>
        PRMEmployee Get(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PRMEmployee> GetAll(string p0, string p1);
        /// <summary>Member the callers use.</summary>
        IEnumerable<PRMEmployee> GetAll();
        /// <summary>Member the callers use.</summary>
        string GetLabel(string p0);
        /// <summary>Member the callers use.</summary>
        void Remove(string p0);
        /// <summary>Member the callers use.</summary>
        void SetLabel(string p0, string p1);
        /// <summary>Member the callers use.</summary>
        void Update(PRMEmployee p0);
    }
}
