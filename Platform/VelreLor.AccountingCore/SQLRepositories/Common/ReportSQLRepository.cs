/*
 * Keeps reports in the GLOBAL database together with their group links, the group rows and each
 * user's favourites. Save writes the report row, replaces all of its group links from
 * report.Groups, then reads it back through GetReportById, which joins the links to the group
 * rows. Delete removes the report's links and favourite rows before the report row. GetReportList
 * narrows the reports by view mode, using sets of ids compared as text, then sorts by a named
 * column and pages.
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
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories.Common;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The reports of the GLOBAL database (GLB_COMMON_REPORT), their groups (GLB_COMMON_REPORT_GROUP_REPORT) and
    /// the users' favourites (GLB_COMMON_USER_FAVORITE_REPORT).
    /// </summary>
    public class ReportSQLRepository : IReportSQLRepository
    {
        /// <summary>
        /// _database is kept for its User, which selects the favourite rows of the logged-on user.
        /// </summary>
        private readonly GlobalDatabase _database;
        private readonly PervasiveTable _reports;
        private readonly PervasiveTable _groupReports;
        private readonly PervasiveTable _groups;
        private readonly PervasiveTable _favorites;

        /// <summary>Opens the tables in the container's GLOBAL database.</summary>
        public ReportSQLRepository(IUnityContainer container)
        {
            _database = new GlobalDatabase(container);
            _reports = _database.Table("REPORT", "_Id");
            _groupReports = _database.Table("REPORT_GROUP_REPORT", "GroupId", "ReportId");
            _groups = _database.Table("REPORT_GROUP", "_Id");
            _favorites = _database.Table("USER_FAVORITE_REPORT", "User", "ReportId");
        }

        /// <summary>Whether the report exists for the user to run.</summary>
        public bool CanUserAccessReport(Guid id)
        {
            // Only whether the report row exists is checked; the user is not consulted.
            return _reports.Find(id.ToString()) != null;
        }

        /// <summary>Removes the report from its groups and favourites, then the report.</summary>
        public void Delete(Guid id)
        {
            // Link and favourite rows are matched on the report id as text.
            _groupReports.Delete(r => PervasiveTable.SameValue(r["ReportId"], id.ToString()));
            _favorites.Delete(r => PervasiveTable.SameValue(r["ReportId"], id.ToString()));
            _reports.Delete(id.ToString());
        }

        /// <summary>The report with its groups; null when there is none.</summary>
        public ReportDefinition GetReportById(Guid id)
        {
            DataRow row = _reports.Find(id.ToString());
            if (row == null)
            {
                return null;
            }

            // The row version is handed out as Base64 text, and groups whose rows are missing are
            // left out of Groups.
            return new ReportDefinition
            {
                ID = (Guid)row["_Id"], Name = Convert.ToString(row["Name"]), Description = row["Description"] as string,
                Instructions = row["Instructions"] as string, AttachmentId = row["AttachmentId"] as Guid?,
                RowVersion = Convert.ToBase64String((byte[])row["_RowVersion"]),
                Groups = GlobalDatabase.Where(_groupReports, "ReportId", id).Select(g => _groups.Find(Convert.ToString(g["GroupId"])))
                    .Where(g => g != null).Select(g => new ReportGroupDTO { Id = (Guid)g["_Id"], Name = Convert.ToString(g["Name"]) }).ToList(),
            };
        }

        /// <summary>
        /// A page of the reports of a view mode: ALLREPORTS every report, GROUPED those of the named group (the
        /// unassigned ones for no name), UNASSIGNED those of no group, FAVORITES the user's; sorted by the sort field.
        /// </summary>
        public Report_List.EnhancedList GetReportList(ReportListDTO request, string groupName)
        {
            // Holds every report id that appears in any link, built once per call and used to find
            // reports that belong to no group.
            HashSet<string> grouped = new HashSet<string>(_groupReports.Rows().Select(r => Convert.ToString(r["ReportId"])));
            IEnumerable<DataRow> rows = _reports.Rows();
            // ViewMode is upper-cased; a null, ALLREPORTS or unknown mode matches no branch, so
            // every report is kept.
            string mode = request.ViewMode?.ToUpperInvariant();
            // GROUPED with no group name falls back to the reports that belong to no group.
            if (mode == "UNASSIGNED" || (mode == "GROUPED" && string.IsNullOrEmpty(groupName)))
            {
                rows = rows.Where(r => !grouped.Contains(Convert.ToString(r["_Id"])));
            }
            else if (mode == "GROUPED")
            {
                // Every group with that name contributes its links, so two groups sharing a name
                // give the union of their reports.
                HashSet<string> ids = new HashSet<string>(_groups.Rows().Where(g => PervasiveTable.SameValue(g["Name"], groupName))
                    .SelectMany(g => GlobalDatabase.Where(_groupReports, "GroupId", g["_Id"])).Select(r => Convert.ToString(r["ReportId"])));
                rows = rows.Where(r => ids.Contains(Convert.ToString(r["_Id"])));
            }
            else if (mode == "FAVORITES")
            {
                HashSet<string> ids = new HashSet<string>(GlobalDatabase.Where(_favorites, "User", _database.User).Select(r => Convert.ToString(r["ReportId"])));
                rows = rows.Where(r => ids.Contains(Convert.ToString(r["_Id"])));
            }

            // SortField names a column, with Name as the default; values are compared as text
            // ignoring case, so "10" sorts before "9".
            string sortField = string.IsNullOrEmpty(request.SortField) ? "Name" : request.SortField;
            Func<DataRow, string> key = r => Convert.ToString(r[sortField]);
            rows = request.SortDirection == SortDirection.Descending ? rows.OrderByDescending(key, StringComparer.OrdinalIgnoreCase) : rows.OrderBy(key, StringComparer.OrdinalIgnoreCase);
            // Only the page is returned, with no total count.
            return new Report_List.EnhancedList
            {
                list = GlobalDatabase.Page(rows, request.Skip, request.Take).Select(r => new Report_List
                {
                    _Id = (Guid)r["_Id"], _RowVersion = (byte[])r["_RowVersion"], Name = Convert.ToString(r["Name"]), Description = r["Description"] as string,
                }).ToList(),
            };
        }

        /// <summary>Whether a report has the name (ignoring case).</summary>
        public bool IsNameExisting(string name)
        {
            // Trailing spaces are trimmed on both sides, and a null name compares as empty.
            return _reports.Rows().Any(r => string.Equals(Convert.ToString(r["Name"]).TrimEnd(), (name ?? string.Empty).TrimEnd(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Adds the report (a new id) or writes it back, and puts it in its groups.</summary>
        public ReportDefinition Save(ReportDefinition report)
        {
            // A null ID makes a new report; a given ID that is not yet in the table is inserted
            // under that ID.
            Guid id = report.ID ?? Guid.NewGuid();
            var values = new Dictionary<string, object>
            {
                { "_Id", id }, { "_RowVersion", GlobalDatabase.NewRowVersion() }, { "Name", report.Name }, { "Description", report.Description },
                { "Instructions", report.Instructions }, { "AttachmentId", report.AttachmentId },
            };
            if (_reports.Find(id.ToString()) == null)
            {
                _reports.Insert(values);
            }
            else
            {
                _reports.Update(values);
            }

            // Links are always replaced, so a null Groups clears every group of the report.
            _groupReports.Delete(r => PervasiveTable.SameValue(r["ReportId"], id.ToString()));
            foreach (ReportGroupDTO group in report.Groups ?? Enumerable.Empty<ReportGroupDTO>())
            {
                _groupReports.Insert(new Dictionary<string, object> { { "GroupId", group.Id }, { "ReportId", id } });
            }

            return GetReportById(id);
        }
    }
}
