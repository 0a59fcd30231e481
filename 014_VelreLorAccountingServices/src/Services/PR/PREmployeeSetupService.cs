using VelreLor.AccountingServices.Interfaces.Service.PR;
using System.Collections.Generic;
using VelreLor.AccountingServices.PR.Model;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.PR.Mapper;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Common;
using System.Linq;

namespace VelreLor.AccountingServices.Services.PR
{
    /// <summary>
    /// Service for maintaining in memory state of Employee setup data.
    /// </summary>  
    public class PREmployeeSetupService : IPREmployeeSetupService
    {
        /// <summary>
        /// The mapper is created here, not injected, so every instance uses PREmployeeMapper.
        /// </summary>
        private readonly IModelMapper<PREmployeeModel, PRMEmployee> _mapper
            = new PREmployeeMapper();
        private readonly IPRMEmployeeRepository _repo;

        /// <summary>
        /// Constructor for Employee master file applicaiton service.
        /// </summary>
        /// <param name="employeeRepo">Employee repo instance.</param>
        public PREmployeeSetupService
            (IPRMEmployeeRepository employeeRepo)
        {
            _repo = employeeRepo;
        }

        /// <summary>
        /// Lightweight list of employee IDs and names.
        /// Used in search controls and other contextual references.
        /// </summary>
        /// <returns>IDictionary of Employee ID, employeeName</returns>
        public IDictionary<string, string> GetAllList()
        {
            // ToDictionary throws ArgumentException if two rows share an Employee id.
            return _repo.GetAll("Employee", "Employee_Name")
                .ToDictionary(x => x.Employee, x => x.Employee_Name);
        }

        public IEnumerable<PREmployeeModel> GetAll()
        {
            List<PREmployeeModel> resultList = new List<PREmployeeModel>();
            IEnumerable<PRMEmployee> origList = _repo.GetAll();
            foreach (PRMEmployee pRMEmployee in origList)
            {
                resultList.Add(EntityToModel(pRMEmployee));
            }

            return resultList;
        }

        public PREmployeeModel Get(string key)
        {
            PRMEmployee origEntity = _repo.Get(key);
            // If no employee is found, a null entity is passed to the mapper.
            return EntityToModel(origEntity);
        }

        /// <summary>
        /// Handle for mapping and customizing the InitialValues record.
        /// </summary>
        /// <param name="key">entity key</param>
        /// <returns>Will always return 0.</returns>
        public int GetInitialIndexValue(string key)
        {
            return 0;
        }

        /// <summary>
        /// Retrieves the label for the field description.
        /// </summary>
        /// <param name="source">Source table name that field value comes from.</param>
        /// <returns>Custom description</returns>
        public string GetCustomDescription(string source)
        {
            return source;
        }

        /// <summary>
        /// Retreive a custom label.
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public string GetCustomLabel(string field)
        {
            return this._repo.GetLabel(field);
        }

        /// <summary>
        /// Update or add a custom label. 
        /// If it exists, it will be updated, if not one will be added.
        /// </summary>
        /// <param name="field">Field name</param>
        /// <param name="value">Value to be set for the specified field.</param>
        public void SetCustomLabel(string field, string value)
        {
            _repo.SetLabel(field, value);
        }

        /// <summary>
        /// Map PRMEmployee to PREmployeeModel.
        /// </summary>
        /// <param name="entity">PRMEmployee</param>
        /// <returns>PREmployeeModel</returns>
        private PREmployeeModel EntityToModel(
            PRMEmployee entity, CustomFields customFields = null)
        {
            PREmployeeModel result = new PREmployeeModel();
            _mapper.SetModelFields(result, entity);
            result.IsDirty = false;
            return result;
        }
    }
}
