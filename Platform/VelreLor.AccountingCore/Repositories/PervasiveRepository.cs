using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.Data.ELNETIA;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// A repository over one table of the company data folder: an entity is a row, its members stand in the
    /// columns its <see cref="ColumnMap"/> names. A repository of another entity derives from this class with
    /// its map and adds the queries its interface names.
    /// </summary>
    /// <typeparam name="TEntity">The entity (a row).</typeparam>
    /// <typeparam name="TKey">The key the interface takes: the entity's key class, or the key column's value.</typeparam>
    public abstract class PervasiveRepository<TEntity, TKey>
        where TEntity : class, new()
    {
        /// <summary>Opens the table of the map in the host's data folder.</summary>
        protected PervasiveRepository(IVirtualDataFolder dataFolder, ColumnMap map)
        {
            Map = map;
            DataFolder = dataFolder.Folder;
            Table = new PervasiveTable(dataFolder.Folder, map.TableName, map.KeyColumns);
        }

        /// <summary>The company data folder.</summary>
        protected string DataFolder { get; }

        /// <summary>The map of the entity's members to the columns.</summary>
        protected ColumnMap Map { get; }

        /// <summary>The table.</summary>
        protected PervasiveTable Table { get; }

        /// <summary>The entity with the key, or null.</summary>
        public virtual TEntity Get(TKey key)
        {
            DataRow row = Table.Find(KeyValues(key));
            return row == null ? null : (TEntity)Map.FromRow(row);
        }

        /// <summary>True when an entity with the key exists.</summary>
        public virtual bool Exists(TKey key)
        {
            return Table.Find(KeyValues(key)) != null;
        }

        /// <summary>Adds the entity; a duplicate key throws <see cref="ConstraintException"/>.</summary>
        public virtual void Add(TEntity entity)
        {
            Table.Insert(Map.ToValues(entity));
        }

        /// <summary>Writes the entity back; a removed record throws <see cref="DataConflictWithObjectException"/>.</summary>
        public virtual void Update(TEntity entity)
        {
            Table.Update(Map.ToValues(entity));
        }

        /// <summary>Removes the entity with the key.</summary>
        public virtual void Remove(TKey key)
        {
            Table.Delete(KeyValues(key));
        }

        /// <summary>Every entity, in key order.</summary>
        public virtual IEnumerable<TEntity> GetAll()
        {
            return Where(e => true);
        }

        /// <summary>The entities that match, in key order.</summary>
        protected List<TEntity> Where(Func<TEntity, bool> match)
        {
            IEnumerable<DataRow> rows = Table.Rows();
            IOrderedEnumerable<DataRow> ordered = rows.OrderBy(r => 0);
            foreach (string column in Map.KeyColumns)
            {
                string name = column;
                ordered = ordered.ThenBy(r => Convert.ToString(r[name]).TrimEnd(), StringComparer.Ordinal);
            }

            return ordered.Select(r => (TEntity)Map.FromRow(r)).Where(match).ToList();
        }

        /// <summary>Up to <paramref name="take"/> entities after (or before) a text key, in key order.</summary>
        protected List<TEntity> Page(Func<TEntity, string> keyOf, string key, int take, bool after)
        {
            key = (key ?? string.Empty).TrimEnd();
            List<TEntity> all = GetAll().Where(e => Math.Sign(string.CompareOrdinal((keyOf(e) ?? string.Empty).TrimEnd(), key)) == (after ? 1 : -1)).ToList();
            return after ? all.Take(take).ToList() : all.Skip(Math.Max(0, all.Count - take)).ToList();
        }

        /// <summary>The key column values of a key: the key's members named by the map, or the key itself.</summary>
        protected virtual object[] KeyValues(TKey key)
        {
            if (key == null || key is string || key.GetType().IsPrimitive)
            {
                return new object[] { key };
            }

            return Map.KeyColumns.Select(c => ColumnMap.GetMember(key, StripKeyPrefix(Map.MemberOf(c)))).ToArray();
        }

        private static string StripKeyPrefix(string member)
        {
            return member.StartsWith("PrimaryKey.", StringComparison.Ordinal) ? member.Substring("PrimaryKey.".Length) : member;
        }
    }
}
