/*
 * Declares generic add, get, remove and update for entities keyed by TPrimaryKey; the in modifier
 * makes the key type parameter contravariant.
 */
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingServices.Interfaces
{
    public interface ICRUDService<TEntity, in TPrimaryKey> where TEntity : IEntityBase<TPrimaryKey>
    {
        void Add(TEntity entity);
        TEntity Get(TPrimaryKey key);
        void Remove(TPrimaryKey key);
        void Update(TEntity entity);
    }
}
