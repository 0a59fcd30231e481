/*
 * Declares generic EQ checks: comparing a database timestamp with an entity timestamp for
 * concurrency, and validating a named field's string value or numeric index.
 */
using VelreLor.AccountingCore.Interfaces;
using System;

namespace VelreLor.AccountingServices.Interfaces.Service.EQ.Validator
{
    public interface IEQValidator<TEntity, TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime);

        bool IsFieldValid(string fieldName, string value);

        bool IsIndexValid(string fieldName, double value);
    }
}
