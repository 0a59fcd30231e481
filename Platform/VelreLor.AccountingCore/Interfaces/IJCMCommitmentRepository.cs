using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.DTO;
using Sage.Data.ELNETIA.Transactional;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JCM commitment repository: the members the services of part 014 call.
    /// </summary>
    public interface IJCMCommitmentRepository : IEnhancedRepository<JCMCommitment, JCMCommitmentKey>
    {
        /// <summary>Writes the changed record back.</summary>
        void Update(object p0);
        /// <summary>The field def.</summary>
        FieldDef GetFieldDef(string p0);
    }
}
