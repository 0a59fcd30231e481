/*
 * Extends the generic CRUD contract for JCMCostCode with existence checks and list reads by job,
 * extra and group flag, optionally capped. Several members take job, extra or cost code by ref, so
 * the implementation may replace the caller's strings. The validate, get-or-create and level-check
 * calls pass results back both by return value and through those ref arguments.
 */
using System.Collections.Generic;
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.JC
{
    public interface IJCCostCodeService : ICRUDService<JCMCostCode, JCMCostCodeKey>
    {
        bool Exists(JCMCostCodeKey key);
        /// <summary>
        /// Three-string form; the overload below omits extra.
        /// </summary>
        bool Exists(string job, string extra, string costCode);
        bool Exists(string job, string costCode);

        IEnumerable<JCMCostCode> GetListByJob(string jcJob);

        IEnumerable<JCMCostCode> GetListByJob(string jcJob, int limit);

        IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode);
        
        IEnumerable<JCMCostCode> GetListByJobAndExtraAndGroupCostCode(string job, string extra, bool groupcostcode, int limit);

        IEnumerable<JCMCostCodeListForPJF> GetListForPJFByJobAndExtraWhereGroupCostCodeFalse(string jcJob, string extra);

        IEnumerable<JCMCostCodeListForPJF> GetListForPJFByJobAndExtraWhereGroupCostCodeFalse(string jcJob, string extra, int limit);
        /// <summary>
        /// Job, extra and the message list are passed by ref, so callers should reread them
        /// afterwards; the bool is passed through to control adding cost code structure.
        /// </summary>
        JCMCostCodeForList GetValidCostCode(ref string jcJob, ref string extra, string costCode, ref IList<string> informationalMsg, bool bAddCCStruct);

        /// <summary>
        /// Returns the category string, and cost code joins job and extra as ref arguments that may
        /// come back changed.
        /// </summary>
        string GetValidCategory(ref string job, ref string extra, ref string costCode, string category, ref IList<string> informationalMsg, bool bAddCCStruct);

        /// <summary>
        /// Takes an ITaskSecurityService, and the caller's Job and Extra may be reassigned through
        /// ref.
        /// </summary>
        JCMCostCodeForList CreateCostCode(ref string Job, ref string Extra, string costCode, ITaskSecurityService securityService);
        string CreateCostCodeAndCategory(ref string Job, ref string Extra, ref string costCode, string Category, ITaskSecurityService securityService);
        JCStandardCategory GetCategoryFromStandardCategory(string category);
        /// <summary>
        /// With nGroupLevel omitted, it is called with level 0.
        /// </summary>
        void ValidateCostCodeLevelIsCorrect(string costCode, int nGroupLevel = 0);
        /// <summary>
        /// Returns a string and may also replace the caller's Message through ref.
        /// </summary>
        string CheckAndSetCostCodeLevel(JCJobCostCodeKey jcCCKey, string userFacingTranType, int costCodeLevel, ref Message msg);
    }

}
