/*
 * Lists the tags of the GLOBAL database, sorted by name ignoring case and paged through
 * GlobalDatabase.Page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.SQL.Common;
using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The tags of the GLOBAL database (GLB_COMMON_TAG).
    /// </summary>
    public class TagSQLRepository : ITagSQLRepository
    {
        /// <summary>
        /// Only the database is kept; the tag table is opened on each GetList call.
        /// </summary>
        private readonly GlobalDatabase _database;

        /// <summary>Opens the table in the container's GLOBAL database.</summary>
        public TagSQLRepository(IUnityContainer container)
        {
            _database = new GlobalDatabase(container);
        }

        /// <summary>A page of the tags by name.</summary>
        public Tag.EnhancedList GetList(TagSearchDTO search)
        {
            IEnumerable<Tag> tags = _database.Table("TAG", "_Id").Rows()
                .Select(r => new Tag { _Id = (Guid)r["_Id"], _RowVersion = r["_RowVersion"] as byte[], Name = Convert.ToString(r["Name"]) });
            tags = search.SortDirection == SortDirection.Descending ? tags.OrderByDescending(t => t.Name, StringComparer.OrdinalIgnoreCase) : tags.OrderBy(t => t.Name, StringComparer.OrdinalIgnoreCase);
            // Take 0 returns every tag after the skip.
            return new Tag.EnhancedList { list = GlobalDatabase.Page(tags, search.Skip, search.Take) };
        }
    }
}
