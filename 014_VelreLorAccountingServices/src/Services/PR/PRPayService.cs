using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;
using VelreLor.AccountingServices.Interfaces.Service.PR;

namespace VelreLor.AccountingServices.Services.PR
{
    /// <summary>
    /// Pay operations that pass straight through to the repository after null checks on their
    /// arguments.
    /// </summary>
    public class PRPayService : IPRPayService
    {

        #region MEMBERS

        private readonly IPRSPayRepository _prsPayRepository;

        #endregion

        #region INITIALIZATION

        /// <summary>
        /// CONSTRUCTOR METHOD
        /// </summary>
        public PRPayService(IPRSPayRepository prsPayRepository)
        {
            // A null repository fails here at construction instead of on the first call.
            _prsPayRepository = prsPayRepository ?? throw new ArgumentNullException(nameof(prsPayRepository));
        }

        #endregion

        #region CRUD METHODS

        /// <summary>
        /// Add A PRSPay
        /// </summary>
        /// <param name="entity"></param>
        public void Add(PRSPay entity)
        {
            #region INPUT VALIDATION

            if (entity == null)
                throw new ArgumentNullException(nameof(entity));

            #endregion
            _prsPayRepository.Add(entity);


        }

        /// <summary>
        /// Gets a PRSPay
        /// </summary>
        public PRSPay Get(PRSPayKey key)
        {
            #region INPUT VALIDATION

            if (key == null)
                throw new ArgumentNullException(nameof(key));

            #endregion

            // The lookup result is returned as the repository gives it, including null if the
            // repository returns null for a missing key.
            PRSPay entity = _prsPayRepository.Get(key);

            return entity;
        }

        /// <summary>
        /// Gets A List Of PRSPays
        /// </summary>
        /// <returns> A List of PRSPays</returns>
        public IEnumerable<PRSPay> GetList()
        {
            var prsPayList = _prsPayRepository.GetList();

            return prsPayList;
        }

        /// <summary>
        /// Gets A List Of PRSPays
        /// </summary>
        /// <returns> A List of PRSPAys</returns>
        public IEnumerable<PRSPay> GetList(int take)
        {
            // The take value is passed to the repository unchanged. This service does not validate
            // zero or negative counts.
            var prsPayList = _prsPayRepository.GetList(take);

            return prsPayList;
        }

        /// <summary>
        /// Removes A PRSPay
        /// </summary>
        /// <param name="key"></param>
        public void Remove(PRSPayKey key)
        {
            #region INPUT VALIDATION

            if (key == null)
                throw new ArgumentNullException(nameof(key));

            #endregion

            _prsPayRepository.Remove(key);

        }

        /// <summary>
        /// Updates A PRSPay
        /// </summary>
        /// <param name="entity"></param>
        public void Update(PRSPay entity)
        {
            #region INPUT VALIDATION

            if (entity == null)
                throw new ArgumentNullException(nameof(entity));

            #endregion

            _prsPayRepository.Update(entity);

        }

        #endregion
    }
}
