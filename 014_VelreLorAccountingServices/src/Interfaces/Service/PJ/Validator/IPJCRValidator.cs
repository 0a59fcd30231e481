using System;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Interface for PJ CR Validator
    /// </summary>
    public interface IPJCRValidator<TEntity, TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        /// <summary>
        /// Checks concurrency between PJ CR entity and DB
        /// </summary>
        /// <param name="dbDateTime">DB date time</param>
        /// <param name="entityDateTime">Entity date time value</param>
        /// <returns></returns>
        bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime);
        /// <summary>
        /// Is field valid.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool IsFieldValid(string fieldName, string value);

        /// <summary>
        /// Determine if the provided index is valid by return whether the property value is greater than zero.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        bool IsIndexValid(string fieldName, double value);
    }
}
