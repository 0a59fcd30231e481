/*
 * Extends the generic CRUD contract for JCMExtra with existence checks, list reads by job with an
 * optional take limit, and a save from a JCMExtraDTO.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IJCExtraService : ICRUDService<JCMExtra, JCMExtraKey>
    {
        bool Exists(JCMExtraKey key);
        bool Exists(string jcJob, string extra);

        IEnumerable<JCMExtra> GetListByJob(string jcJob);

        IEnumerable<JCMExtra> GetListByJob(string jcJob, int take);

        IEnumerable<JCMExtraListForPJF> GetListForPJFByJob(string jcJob);

        IEnumerable<JCMExtraListForPJF> GetListForPJFByJob(string jcJob, int take);

        /// <summary>
        /// Saves from a DTO, not from the entity type of the CRUD base.
        /// </summary>
        void Save(JCMExtraDTO dto);
    }
}
