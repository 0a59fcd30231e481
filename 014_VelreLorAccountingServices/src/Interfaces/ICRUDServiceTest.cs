/*
 * Declares the same CRUD operations as ICRUDService, except that Add and Update return the entity
 * and Remove returns a bool.
 */
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces
{
    public interface ICRUDServiceTest<TEntity, in TPrimaryKey> where TEntity : IEntityBase<TPrimaryKey>
    {
        TEntity Add(TEntity entity);
        TEntity Get(TPrimaryKey key);
        bool Remove(TPrimaryKey key);
        TEntity Update(TEntity entity);
    }
}
