using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// GL prefix repository: the members the services of part 014 call.
    /// </summary>
    public interface IGLPrefixRepository
    {
        /// <summary>Adds the record.</summary>
        void Add(GLPrefix p0);
        /// <summary>True when a matching record exists.</summary>
        bool Exists(string p0);
        /// <summary>The matching record, or null when there is none.</summary>
        GLPrefix Get(string p0);
        /// <summary>All list.</summary>
        IEnumerable<GLPrefixList> GetAllList();
        /// <summary>The custom fields.</summary>
        CustomFields GetCustomFields(string p0);
        /// <summary>Removes the matching record.</summary>
        void Remove(string p0);
        /// <summary>Remove custom fields.</summary>
        void RemoveCustomFields(string p0);
        /// <summary>Set custom fields.</summary>
        void SetCustomFields(string p0, CustomFields p1);
        /// <summary>Writes the changed record back.</summary>
        void Update(GLPrefix p0);
    }
}
