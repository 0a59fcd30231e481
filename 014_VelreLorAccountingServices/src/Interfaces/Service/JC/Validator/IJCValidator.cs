using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System;
using VelreLor.AcctgInfrastructure.Interfaces.Data;

namespace VelreLor.AccountingServices.Interfaces.Service.JC.Validator
{
    /// <summary>
    /// Shared checks for job cost entities keyed by TEntityKey.
    /// </summary>
    public interface IJCValidator<TEntity,TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        /// <summary>
        /// Checks the concurrency of the current entity by comparing dateTime to dbDateTime
        /// </summary>
        bool IsEntityConcurrent( DateTime dbDateTime, DateTime entityDateTime );

        /// <summary>
        /// Performs a check to see if the associated entity exists.
        /// </summary>
        bool IsEntityInDatabase(TEntityKey key);

        /// <summary>
        /// Checks the index value is valid
        /// </summary>
        bool IsIndexValid(string fieldName, double value);

        /// <summary>
        /// Checks the field value is valid
        /// </summary>
        bool IsFieldValid(string fieldName, string value);
    }
}
