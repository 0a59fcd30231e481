using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// IJCMCommitmentRepository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCommitmentRepository : IEnhancedRepository<JCMCommitment, JCMCommitmentKey>
    {
        /// <summary>Member the callers use.</summary>
        JCMCommitment Get(JCMCommitmentKey key);
        /// <summary>Member the callers use.</summary>
        void Update(object p0);
        /// <summary>Member the callers use.</summary>
        FieldDef GetFieldDef(string p0);
    }
}
