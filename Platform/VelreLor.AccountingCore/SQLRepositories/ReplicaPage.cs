using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// A page of a replica view's rows: ordered by the named column, then skipped and taken as a list request asks
    /// (a take of zero or less takes every row).
    /// </summary>
    public static class ReplicaPage
    {
        /// <summary>The rows ordered by the column (none when it is blank or unknown), skipped and taken.</summary>
        public static List<TView> Of<TView>(IEnumerable<TView> rows, string sortField, SortDirection direction, int skip, int take)
        {
            PropertyInfo column = string.IsNullOrWhiteSpace(sortField) ? null : typeof(TView).GetProperties()
                .FirstOrDefault(p => string.Equals(p.Name.Replace("_", string.Empty), sortField.Replace("_", string.Empty), System.StringComparison.OrdinalIgnoreCase));
            IEnumerable<TView> ordered = rows;
            if (column != null)
            {
                ordered = direction == SortDirection.DESC
                    ? rows.OrderByDescending(r => column.GetValue(r, null))
                    : rows.OrderBy(r => column.GetValue(r, null));
            }

            ordered = ordered.Skip(skip < 0 ? 0 : skip);
            return (take > 0 ? ordered.Take(take) : ordered).ToList();
        }
    }
}
