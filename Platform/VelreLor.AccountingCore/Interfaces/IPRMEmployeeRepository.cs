using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// PRM employee repository: the members the services of part 014 call.
    /// </summary>
    public interface IPRMEmployeeRepository
    {
        /// <summary>True when a matching record exists.</summary>
        bool Exists(object p0);
        /// <summary>Adds the record.</summary>
        void Add(PRMEmployee p0);
        /// <summary>The matching record, or null when there is none.</summary>
        PRMEmployee Get(string p0);
        /// <summary>The all.</summary>
        IEnumerable<PRMEmployee> GetAll(string p0, string p1);
        /// <summary>The all.</summary>
        IEnumerable<PRMEmployee> GetAll();
        /// <summary>The label.</summary>
        string GetLabel(string p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(string p0);
        /// <summary>Set label.</summary>
        void SetLabel(string p0, string p1);
        /// <summary>Writes the changed record back.</summary>
        void Update(PRMEmployee p0);
    }
}
