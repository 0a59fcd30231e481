using System;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// This works with ModelMapperGenerator<TModel, TEntity> for the 1:1 corresponding instances.
    /// Action: Ensures Model and Entity fields handling.
    /// </summary>
    /// <typeparam name="TModel">Standard Model.</typeparam>
    /// <typeparam name="TEntity">Standard Entity.</typeparam>
    public interface IModelMapper<TModel, TEntity>
    {
        /// <summary>
        /// Number of Model fields with For-Each loop.
        /// </summary>
        /// <param name="model">Model of Model/Entity pair.</param>
        /// <param name="entity">Entity of Model/Entity pair.</param>
        void SetModelFields(TModel model, TEntity entity);
        /// <summary>
        /// Number of Entity fields with For-Each loop.
        /// </summary>
        /// <param name="entity">Entity of Model/Entity pair.</param>
        /// <param name="model">Model of Model/Entity pair.</param>
        void SetEntityFields(TEntity entity, TModel model);
    }
}
