/*
 * Provides add, get, list, remove and update for PRSPay records by delegating to the pay
 * repository. Public methods throw ArgumentNullException on a null entity or key before the
 * repository is touched. The pay ID select list depends on the job cost master service: extra-sale
 * category usage sets the flag passed to the repository. It then turns each result into a list
 * item holding only Pay_ID and Description. The two public filtered-list overloads feed one
 * private method that reads all or the first take records. That method keeps those with Pay_Type
 * below a limit and a matching Salary flag.
 */
using System;
using System.Collections.Generic;
using Unity;
using VelreLor.Accounting.Domain;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingServices.Interfaces;
using VelreLor.AccountingServices.Interfaces.Service;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using VelreLor.AccountingServices.Interfaces.Service.PR;

namespace VelreLor.AccountingServices.Services.PR
{
    public class PRPayIDService : IPRPayIDService
    {
        #region MEMBERS

        private readonly IPRSPayRepository _prPayIdRepository;
        private readonly IJCMasterService _jcMasterService;

        #endregion

        /// <summary>
        /// Both dependencies are resolved from the container once, at construction, and reused for
        /// the life of the service.
        /// </summary>
        public PRPayIDService(IUnityContainer container)
        {
            _prPayIdRepository = container.Resolve<IPRSPayRepository>();
            _jcMasterService = container.Resolve<IJCMasterService>();
        }

        public void Add(PRSPay entity)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));

            _prPayIdRepository.Add(entity);
        }

        public PRSPay Get(PRSPayKey key)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            return _prPayIdRepository.Get(key);
        }

        public IEnumerable<PRSPay> GetList()
        {
            return _prPayIdRepository.GetList();
        }

        public IEnumerable<PRSPay> GetList(int take)
        {
            return _prPayIdRepository.GetList(take);
        }

       /// <summary>
       /// Method to return PRSpay payment ID's depending on the Job Cost category usage.
       /// </summary>
       /// <returns></returns>
        public IEnumerable<PRPayIDListItem> GetPayIDSelectList()
        {
            // includeExtra is true only when CategoryUsage equals JCCategoryUsage.Extrasale; every
            // other usage value passes false.
            bool includeExtra = _jcMasterService.CategoryUsage == JCCategoryUsage.Extrasale;
            var iPRSpays = _prPayIdRepository.GetPayIDSelectList(includeExtra);
            List<PRPayIDListItem> prListItems = new List<PRPayIDListItem>();
            foreach (var pay in iPRSpays)
            {
                // Only Pay_ID and Description are copied into each list item; the output keeps the
                // repository's order and is a new list.
                prListItems.Add(new PRPayIDListItem() { Pay_ID = pay.Pay_ID, Description = pay.Description });
            }

            return prListItems;
        }

        public IEnumerable<PRSPay> GetListWherePayTypeLessThanValueAndSalaryBoolean(int value, bool salary)
        {
            // The null literal cannot convert to int, so this call resolves to the private int?
            // overload and reads the full list.
            return GetListWherePayTypeLessThanValueAndSalaryBoolean(value, salary, null);
        }

        public IEnumerable<PRSPay> GetListWherePayTypeLessThanValueAndSalaryBoolean(int value, bool salary, int take)
        {
            // The (int?) cast is needed; passing a plain int would resolve to this same public
            // overload and call itself without end.
            return GetListWherePayTypeLessThanValueAndSalaryBoolean(value, salary, (int?)take);
        }

        public void Remove(PRSPayKey key)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));

            _prPayIdRepository.Remove(key);
        }

        public void Update(PRSPay entity)
        {
            if (entity == null)
                throw new ArgumentNullException(nameof(entity));

            _prPayIdRepository.Update(entity);
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Private method to pull a list of prSpays where salary is equal to the bool passed into it as well as where the pay type is less then a given int.
        /// If a int Take is passed in, only that many entries are read before filtering.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="salary"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        private IEnumerable<PRSPay> GetListWherePayTypeLessThanValueAndSalaryBoolean(int value, bool salary, int? take)
        {
            // A null take reads the whole repository list; any other value reads at most that many
            // records, and the filter below runs only on those.
            IEnumerable<PRSPay> unfilteredList = take == null
                ? _prPayIdRepository.GetList()
                : _prPayIdRepository.GetList((int) take);

            var list = new List<PRSPay>();

            foreach (var spay in unfilteredList)
            {
                // The Pay_Type limit is exclusive. With value 3 and salary true, a salaried record
                // of type 2 is kept, while records of type 3, or a non-salaried record of type 1,
                // are skipped.
                if (spay.Pay_Type >= value)
                    continue;

                if (spay.Salary.Equals(salary))
                    list.Add(spay);
            }

            return list;
        }

        #endregion
    }
}
