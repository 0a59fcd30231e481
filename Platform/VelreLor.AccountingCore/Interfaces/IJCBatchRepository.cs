using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC batch repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCBatchRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(JCBatch p0);
        /// <summary>True when a matching record exists.</summary>
        bool Exists(JCBatchKey key);
        /// <summary>The all.</summary>
        IEnumerable<JCBatch> GetAll(string p0);
        /// <summary>Initialize.</summary>
        void Initialize(JCBatch p0);
        /// <summary>Writes the changed record back.</summary>
        void Update(JCBatch p0);
    }
}
