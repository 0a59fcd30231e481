/*
 * Copies every row of the standard category master into list entities. Unlike the container-based
 * services, this one receives its repository through the constructor and stores it without a null
 * check, so a null repository fails only on the first GetList call.
 */
using System.Collections.Generic;
using BSO = VelreLor.AccountingCore.BusinessEntity;
using SVAccounting = VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingSQLRepositories;
using VelreLor.AccountingServices.Interfaces.Services;

namespace VelreLor.AccountingServices.Services
{
    #region using
    using BCS = VelreLor.AccountingCore.BusinessEntity;
    #endregion

    public class JCMStandardCategorySQLService : IJCMStandardCategorySQLService
    {
        private IJCMStandardCategorySQLRepository _repository;
        public JCMStandardCategorySQLService(IJCMStandardCategorySQLRepository repository)
        {
            this._repository = repository;
        }
        /// <summary>
        ///  Gets all standard categories (category)from standard category master 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<BCS::JCMStandardCategoryForList> GetList()
        {
            var standardCategoryThinlist = _repository.GetList();
            // BSO and BCS alias the same namespace, so the declared and constructed list types
            // match.
            List<BSO::JCMStandardCategoryForList> returnList = new List<BCS::JCMStandardCategoryForList>();
            standardCategoryThinlist.ForEach(v =>
            {
                returnList.Add(new BSO::JCMStandardCategoryForList()
                {
                    // Four fields are copied, and AccumulateAs and CostUnitDescription are renamed
                    // to Accumulate_As and Cost_Unit_Description. An empty repository list gives
                    // an empty result.
                    Category = v.Category,
                    Description = v.Description,
                    Accumulate_As = v.AccumulateAs,
                    Cost_Unit_Description = v.CostUnitDescription

                });
            });

            return returnList;
        }
    }
}
