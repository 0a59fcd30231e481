/*
 * Keeps report groups in the GLOBAL database: group rows keyed by _Id, link rows keyed by GroupId
 * and ReportId, and report rows that are only read to fill in each group's report list. Save
 * writes the group row, replaces its links when report ids are given, then reads the group back
 * through GetReportGroup and Definition, which join the links to the report rows.
 * DeleteReportGroup removes the links before the group row. Both listings sort by name ignoring
 * case, and the search variant pages through GlobalDatabase.Page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Sage.GeneratedORM.Common;
using Unity;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The report groups of the GLOBAL database (GLB_COMMON_REPORT_GROUP) and their reports (GLB_COMMON_REPORT_GROUP_REPORT).
    /// </summary>
    public class ReportGroupSQLRepository : IReportGroupSQLRepository
    {
        /// <summary>
        /// All three tables sit in one GLOBAL folder; _reports is only read here, to turn link rows
        /// into report entries.
        /// </summary>
        private readonly PervasiveTable _groups;
        private readonly PervasiveTable _groupReports;
        private readonly PervasiveTable _reports;

        /// <summary>Opens the tables in the container's GLOBAL database.</summary>
        public ReportGroupSQLRepository(IUnityContainer container)
        {
            var database = new GlobalDatabase(container);
            _groups = database.Table("REPORT_GROUP", "_Id");
            _groupReports = database.Table("REPORT_GROUP_REPORT", "GroupId", "ReportId");
            _reports = database.Table("REPORT", "_Id");
        }

        /// <summary>Removes the group and its report links.</summary>
        public void DeleteReportGroup(ReportGroupDefinition group)
        {
            string id = group.ReportGroup._Id.ToString();
            // Links are matched on the group id as text and removed first, so no link is left
            // naming a group that no longer exists.
            _groupReports.Delete(r => PervasiveTable.SameValue(r["GroupId"], id));
            _groups.Delete(id);
        }

        /// <summary>Every group with its reports, by name.</summary>
        public IEnumerable<ReportGroupDefinition> GetList()
        {
            // Each Definition scans the whole link table for its group, so the cost grows with
            // groups times links.
            return _groups.Rows().OrderBy(g => Convert.ToString(g["Name"]), StringComparer.OrdinalIgnoreCase).Select(Definition).ToList();
        }

        /// <summary>A page of the groups by name.</summary>
        public ReportGroup.EnhancedList GetList(ReportGroupSearchDTO search)
        {
            IEnumerable<ReportGroup> groups = _groups.Rows().Select(Group);
            // Only SortDirection.Descending reverses the order; any other value sorts ascending.
            groups = search.SortDirection == SortDirection.Descending ? groups.OrderByDescending(g => g.Name, StringComparer.OrdinalIgnoreCase) : groups.OrderBy(g => g.Name, StringComparer.OrdinalIgnoreCase);
            // Skip 10 and take 5 give items 11 to 15; take 0 gives everything after the skip, and
            // a negative skip counts as 0.
            return new ReportGroup.EnhancedList { list = GlobalDatabase.Page(groups, search.Skip, search.Take) };
        }

        /// <summary>The group with its reports; its ReportGroup is null when there is no such group.</summary>
        public ReportGroupDefinition GetReportGroup(Guid id)
        {
            DataRow row = _groups.Find(id.ToString());
            // A missing id gives a definition with a null ReportGroup and empty Reports rather
            // than null.
            return row == null ? new ReportGroupDefinition { Reports = new List<Report_List>() } : Definition(row);
        }

        /// <summary>The group of the name (ignoring case); null when there is none.</summary>
        public ReportGroup GetReportGroupByName(string name)
        {
            // Trailing spaces are trimmed on both sides, so "Sales " matches "sales"; a null name
            // compares as empty, and the first matching row wins.
            DataRow row = _groups.Rows().FirstOrDefault(g => string.Equals(Convert.ToString(g["Name"]).TrimEnd(), (name ?? string.Empty).TrimEnd(), StringComparison.OrdinalIgnoreCase));
            return row == null ? null : Group(row);
        }

        /// <summary>Adds the group (no id) or renames it, and gives it the listed reports.</summary>
        public ReportGroupDefinition Save(ReportGroupSaveDTO group)
        {
            // An empty id makes a new group; a given id that is not yet in the table is inserted
            // under that id.
            Guid id = group.Id == Guid.Empty ? Guid.NewGuid() : group.Id;
            var values = new Dictionary<string, object> { { "_Id", id }, { "_RowVersion", GlobalDatabase.NewRowVersion() }, { "Name", group.Name } };
            if (_groups.Find(id.ToString()) == null)
            {
                _groups.Insert(values);
            }
            else
            {
                _groups.Update(values);
            }

            // Null ReportIds leave the existing links alone, while an empty list removes them all.
            if (group.ReportIds != null)
            {
                _groupReports.Delete(r => PervasiveTable.SameValue(r["GroupId"], id.ToString()));
                // Distinct keeps the GroupId and ReportId key from repeating: ids A, A, B insert
                // two links.
                foreach (Guid report in group.ReportIds.Distinct())
                {
                    _groupReports.Insert(new Dictionary<string, object> { { "GroupId", id }, { "ReportId", report } });
                }
            }

            return GetReportGroup(id);
        }

        /// <summary>
        /// Links whose report row is missing are dropped by the null filter, and the remaining
        /// reports are sorted by name ignoring case.
        /// </summary>
        private ReportGroupDefinition Definition(DataRow group)
        {
            return new ReportGroupDefinition
            {
                ReportGroup = Group(group),
                Reports = GlobalDatabase.Where(_groupReports, "GroupId", group["_Id"]).Select(r => _reports.Find(Convert.ToString(r["ReportId"])))
                    .Where(r => r != null).Select(r => new Report_List { _Id = (Guid)r["_Id"], _RowVersion = (byte[])r["_RowVersion"], Name = Convert.ToString(r["Name"]), Description = r["Description"] as string })
                    .OrderBy(r => r.Name, StringComparer.OrdinalIgnoreCase).ToList(),
            };
        }

        private static ReportGroup Group(DataRow row)
        {
            // _Id and _RowVersion are cast directly, so the row must hold a Guid and a byte array
            // there.
            return new ReportGroup { _Id = (Guid)row["_Id"], _RowVersion = (byte[])row["_RowVersion"], Name = Convert.ToString(row["Name"]) };
        }
    }
}
