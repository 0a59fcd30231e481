using System;
using System.Collections.Generic;
using Unity;
using VelreLor.AccountingServices.Interfaces.Service.PR;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Helpers;

namespace VelreLor.AccountingServices.Services.PR
{
    using VelreLor.AccountingCore.Models;

    /// <summary>
    /// Service for PRM Employee
    /// </summary>
    public class PREmployeeService : IPREmployeeService, ICRUDService<PRMEmployee, string>
    {
        private readonly IPRMEmployeeRepository _prmEmployeeRepository;

        /// <summary>
        /// Default constructor for PREmployeeService.
        /// </summary>
        /// <param name="container"></param>
        public PREmployeeService(IUnityContainer container)
        {
            this._prmEmployeeRepository = container.Resolve<IPRMEmployeeRepository>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PREmployeeService"/> class.
        /// </summary>
        /// <param name="prmEmployeeRepository">Reference to instance of the Employee repository.</param>
        protected PREmployeeService(IPRMEmployeeRepository prmEmployeeRepository)
        {
            ValidateParameter.IsNotNull(prmEmployeeRepository, "prmEmployeeRepository");
            this._prmEmployeeRepository = prmEmployeeRepository;
        }

        /// <summary>
        /// Adds the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="System.ArgumentNullException">entity</exception>
        public void Add(PRMEmployee entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            this._prmEmployeeRepository.Add(entity);
        }

        /// <summary>
        /// Determines whether Employee with the specified Employee Id exists.
        /// </summary>
        /// <param name="employeeId">The Employee Id.</param>
        /// <returns>true if Employee exists; otherwise, false.</returns>
        public bool Exists(string employeeId)
        {
            // Shares Get's rule, so a null employeeId throws instead of returning false.
            return this.Get(employeeId) != null;
        }

        /// <summary>
        /// Gets the specified Employee object with the specified key.
        /// </summary>
        /// <param name="key">The Employee Id.</param>
        /// <returns>An instance of Employee.</returns>
        /// <exception cref="System.ArgumentNullException">key</exception>
        public PRMEmployee Get(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            return this._prmEmployeeRepository.Get(key);
        }

        /// <summary>
        /// Gets the list of PRMemployee.
        /// </summary>
        /// <returns>All employees.</returns>
        public IEnumerable<PRMEmployee> GetList()
        {
            return this._prmEmployeeRepository.GetAll();
        }

        /// <summary>
        /// Drops employees with a Termination_Date unless they also have a Rehire_Date. For
        /// example, terminated with no rehire is excluded, while terminated and then rehired is
        /// kept. Employees with no termination are always kept.
        /// </summary>
        public IEnumerable<PRMEmployee> GetListExcludingTerminatedEmployees()
        {
            // Every employee is loaded and filtered in memory.
            IEnumerable<PRMEmployee> getAllEmployees = this._prmEmployeeRepository.GetAll();

            List<PRMEmployee> list = new List<PRMEmployee>();

            foreach (var employee in getAllEmployees)
            {
                // remove terminated employee
                if (employee.Termination_Date != null)
                {
                    // keep terminated employees who are rehired
                    if (employee.Rehire_Date == null)
                    {
                        continue;
                    }
                }
            
                list.Add(employee);
            }

            return list;
        }

        /// <summary>
        /// Removes the object with the specified Employee Id.
        /// </summary>
        /// <param name="key">The Employee Id.</param>
        /// <exception cref="System.ArgumentNullException">key</exception>
        public void Remove(string key)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            this._prmEmployeeRepository.Remove(key);
        }

        /// <summary>
        /// Updates the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="System.ArgumentNullException">entity</exception>
        public void Update(PRMEmployee entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }

            this._prmEmployeeRepository.Update(entity);
        }
    }
}
