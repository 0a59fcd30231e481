/*
 * Turns cost code rows from two repositories into list entities for callers. The constructor pulls
 * both repositories and a validator from the Unity container once, and every call reuses them.
 * GetList copies the standard cost code master row for row. GetListByJobAndExtra first hands the
 * request to the validator, then queries by job and extra, and keeps a single row per cost code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BCS = VelreLor.AccountingCore.BusinessEntity;
using SVAccounting = VelreLor.AccountingSQLRepositories;
using Unity;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingServices.Interfaces.Services;
using VelreLor.AccountingCore.DTO;
using Sage.SUDA.dbo;
using VelreLor.AccountingServices.Interfaces.Validator;

namespace VelreLor.AccountingServices.Services
{
    #region using
    #endregion

    public class JCMCostCodeSQLService : IJCMCostCodeSQLService
    {
        private readonly IJCMStandardCostCodeSQLRepository _standardCostCodeRepository;
        private readonly IJCMCostCodeSQLRepository _costCodeRepository;
        private readonly IJCMCostCodeSQLServiceValidator _costCodeSQLServiceValidator;

        public JCMCostCodeSQLService(IUnityContainer container)
        {
            _standardCostCodeRepository = container.Resolve<IJCMStandardCostCodeSQLRepository>();
            _costCodeRepository = container.Resolve<IJCMCostCodeSQLRepository>();
            _costCodeSQLServiceValidator = container.Resolve<IJCMCostCodeSQLServiceValidator>();
        }

        /// <summary>
        /// Returns all Cost Codes from the Standard Cost Code Master.
        /// </summary>
        /// <returns>All Cost Codes from the Standard Cost Code Master.</returns>
        public IEnumerable<BCS::JCMStandardCostCodeForList> GetList()
        {
            // The repository result is used with List.ForEach, so it is a List. An empty list
            // yields an empty result, and otherwise there is one entity per row in the same order.
            var standardCostCodeThinlist = _standardCostCodeRepository.GetList();
            List<BCS::JCMStandardCostCodeForList> returnList = new List<BCS::JCMStandardCostCodeForList>();
            standardCostCodeThinlist.ForEach(v =>
            {
                returnList.Add(new BCS::JCMStandardCostCodeForList()
                {
                    // Field names differ between the row and the entity; for example,
                    // Production_Unit_Desc is copied into Production_Unit_Description.
                    CostCode = v.CostCode,
                    Description = v.Description,
                    Production_Unit_Description = v.Production_Unit_Desc,
                    Accumulate_As = v.Accumulate_As,
                    Cost_Unit_Description = v.Cost_Unit_Description
                });
            });

            return returnList;
        }

        /// <summary>
        /// Returns Cost Codes from the Cost Code Master filtered by Job and Extras.
        /// </summary>
        /// <param name="request">JCMCostCodeListForPJFDTO.</param>
        /// <returns>Cost codes filtered by Job and Extras.</returns>
        /// <exception cref="ArgumentException">Input parameter is not valid</exception>
        public IEnumerable<BCS::JCMCostCodeForList> GetListByJobAndExtra(JCMCostCodeListForPJFDTO request)
        {
            // The validator's result is not checked here, so a bad request stops the call only if
            // the validator throws. Because it runs before the query, a request rejected that way
            // never reaches the repository.
            this._costCodeSQLServiceValidator.ValidateJobExtraForCostCode(request);

            var costCodeThinlist = this._costCodeRepository.GetListByJobIdAndExtra(request);
            List<BCS::JCMCostCodeForList> returnList = new List<BCS::JCMCostCodeForList>();

            // Rows that share a cost code collapse to the first one met, so rows A, B, A give
            // entities A and B. The descriptions and units of the later duplicate rows are
            // dropped.
            costCodeThinlist.GroupBy(a => a.CostCode, (key, group) => group.First()).ToList().ForEach(v =>
            {
                returnList.Add(new BCS::JCMCostCodeForList()
                {
                    CostCode = v.CostCode,
                    Description = v.Description,
                    ProductionUnitDesc = v.ProductionUnitDesc,
                    AccumulateAs = v.AccumulateAs,
                    CostUnitDescription = v.CostUnitDescription
                });
            });
            return returnList;
        }
    }
}
