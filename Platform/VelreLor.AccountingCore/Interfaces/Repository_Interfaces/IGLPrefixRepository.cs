using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.Repository_Interfaces
{
    /// <summary>
    /// IGLPrefixRepository: the members the services of part 014 call.
    /// </summary>
    public interface IGLPrefixRepository
    {
        /// <summary>Member the callers use.</summary>
        void Add(GLPrefix p0);
        /// <summary>Member the callers use.</summary>
        bool Exists(string p0);
        /// <summary>Member the callers use.</summary>
        GLPrefix Get(string p0);
        /// <summary>Member the callers use.</summary>
        IEnumerable<GLPrefixList> GetAllList();
        /// <summary>Member the callers use.</summary>
        CustomFields GetCustomFields(string p0);
        /// <summary>Member the callers use.</summary>
        void Remove(string p0);
        /// <summary>Member the callers use.</summary>
        void RemoveCustomFields(string p0);
        /// <summary>Member the callers use.</summary>
        void SetCustomFields(string p0, CustomFields p1);
        /// <summary>Member the callers use.</summary>
        void Update(GLPrefix p0);
    }
}
