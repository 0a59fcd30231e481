using System.Collections.Generic;

namespace VelreLor.AccountingServices.Interfaces.Service.PJ.Validator
{
    /// <summary>
    /// Base validator that defines validation methods used by all PJ Entity validators
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    /// <typeparam name="TKey"></typeparam>
    public interface IPJValidator<in TEntity, in TKey>
    {
        /// <summary>
        /// Each member returns a sequence of messages rather than throwing, so an empty result
        /// means the entity or key passed.
        /// </summary>
        IEnumerable<string> ValidateAdd(TEntity entity);

        /// <summary>
        /// Checks a key before an entity is fetched.
        /// </summary>
        IEnumerable<string> ValidateGet(TKey key);
        IEnumerable<string> ValidateUpdate(TEntity entity);
    }
}
