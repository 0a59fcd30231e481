using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Business.Security;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The records of one field report table (PJF_FIELDREPORTS_*): each has its own index, the index of the
    /// record it belongs to, and the stamps of its last write (operator, date and time, row id), which every
    /// add and update sets.
    /// </summary>
    /// <typeparam name="TEntity">The record.</typeparam>
    /// <typeparam name="TKey">Its key class, with the index member of the same name as the record's.</typeparam>
    public abstract class FieldReportRecordRepository<TEntity, TKey> : PervasiveRepository<TEntity, TKey>
        where TEntity : EntityBase<TKey>, new()
        where TKey : class, new()
    {
        private readonly string _indexMember;
        private readonly string _parentMember;

        /// <summary>Opens the table of the map; the record's index and parent index stand in the named members.</summary>
        protected FieldReportRecordRepository(IVirtualDataFolder dataFolder, ColumnMap map, string indexMember, string parentMember)
            : base(dataFolder, map)
        {
            _indexMember = indexMember;
            _parentMember = parentMember;
        }

        /// <inheritdoc/>
        public override TEntity Get(TKey key)
        {
            return WithKey(base.Get(key));
        }

        /// <inheritdoc/>
        public override IEnumerable<TEntity> GetAll()
        {
            return base.GetAll().Select(WithKey).ToList();
        }

        /// <summary>Adds the record with new stamps; a duplicate index throws <see cref="System.Data.ConstraintException"/>.</summary>
        public override void Add(TEntity entity)
        {
            Stamp(entity);
            if (typeof(TEntity).GetProperty("Row_ID") != null && string.IsNullOrEmpty(ColumnMap.GetMember(entity, "Row_ID") as string))
            {
                ColumnMap.SetMember(entity, "Row_ID", Guid.NewGuid().ToString("N"));
            }

            base.Add(entity);
            WithKey(entity);
        }

        /// <summary>Adds the record (the callers' untyped form).</summary>
        public void Add(object entity)
        {
            ((PervasiveRepository<TEntity, TKey>)this).Add((TEntity)entity);
        }

        /// <summary>Writes the record back with new stamps.</summary>
        public override void Update(TEntity entity)
        {
            Stamp(entity);
            base.Update(entity);
        }

        /// <summary>Writes the record back (the callers' untyped form).</summary>
        public void Update(object entity)
        {
            ((PervasiveRepository<TEntity, TKey>)this).Update((TEntity)entity);
        }

        /// <summary>Removes the record with the key (the callers' untyped form).</summary>
        public void Remove(object key)
        {
            base.Remove((TKey)key);
        }

        /// <summary>The records that belong to a parent record, in index order.</summary>
        public IEnumerable<TEntity> GetListByFieldReport(object parentIndex)
        {
            return GetListByParent(Convert.ToDouble(parentIndex));
        }

        /// <summary>The records that belong to a parent record, in index order.</summary>
        protected List<TEntity> GetListByParent(double parentIndex)
        {
            return Where(e => Convert.ToDouble(ColumnMap.GetMember(e, _parentMember)).Equals(parentIndex))
                .Select(WithKey)
                .OrderBy(e => Convert.ToDouble(ColumnMap.GetMember(e, _indexMember)))
                .ToList();
        }

        /// <summary>Sets the record's key from its index.</summary>
        protected TEntity WithKey(TEntity entity)
        {
            if (entity != null)
            {
                var key = new TKey();
                ColumnMap.SetMember(key, _indexMember, ColumnMap.GetMember(entity, _indexMember));
                entity.PrimaryKey = key;
            }

            return entity;
        }

        private static void Stamp(TEntity entity)
        {
            DateTime now = DateTime.Now;
            if (typeof(TEntity).GetProperty("Operator_Stamp") != null)
            {
                ColumnMap.SetMember(entity, "Operator_Stamp", SecurityServices.CurrentUserIdentifier() ?? string.Empty);
            }

            ColumnMap.SetMember(entity, "DateTimeStamp", new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second));
        }
    }
}
