using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// GLM account repository: the members the services of part 014 call.
    /// </summary>
    public interface IGLMAccountRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(GLMAccount p0);
        /// <summary>True when a matching record exists.</summary>
        bool Exists(string p0);
        /// <summary>The matching record, or null when there is none.</summary>
        GLMAccount Get(string p0);
        /// <summary>The all.</summary>
        IEnumerable<GLMAccount> GetAll();
        /// <summary>The custom fields.</summary>
        CustomFields GetCustomFields(string p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(string p0);
        /// <summary>Remove custom fields.</summary>
        void RemoveCustomFields(string p0);
        /// <summary>Set custom fields.</summary>
        void SetCustomFields(string p0, CustomFields p1);
        /// <summary>Writes the changed record back.</summary>
        void Update(GLMAccount p0);
    }
}
