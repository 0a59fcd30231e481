/*
 * Extends the generic CRUD contract for JCMCategory with existence checks by key or by three or
 * four strings, a save from a key, and list reads by job, extra and cost code, each with an
 * overload that caps the row count.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IJCCategoryService : ICRUDService<JCMCategory, JCMCategoryKey>
    {
        bool Exists(JCMCategoryKey key);
        bool Exists(string jcJob, string costCode, string category);

        /// <summary>
        /// Adds extra to the three-string overload above, so the match can include it.
        /// </summary>
        bool Exists(string jcJob, string extra, string costCode, string category);

        void Save(JCMCategoryKey categoryData);

        IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string jcJob, string extra, string costCode);

        IEnumerable<JCMCategory> GetListByJobAndExtraAndCostCode(string jcJob, string extra, string costCode,
            int limit);

        IEnumerable<JCMCategoryListForPJF> GetListForPJFByJobAndExtraAndCostCode(string jcJob, string extra, string costCode);

        IEnumerable<JCMCategoryListForPJF> GetListForPJFByJobAndExtraAndCostCode(string jcJob, string extra, string costCode,
            int limit);
    }
}
