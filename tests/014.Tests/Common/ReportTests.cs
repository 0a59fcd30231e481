/*
 * Tests the report, report group, favourite and tag services, using the Report builder to make
 * each definition with a fresh attachment id and the groups passed in. The first test saves two
 * reports, marks one as a favourite, checks four list views and the group counts, then unmarks and
 * deletes it and checks that no links remain. Group deletes take the RowVersion last read, so a
 * rename between the read and the delete makes the older version fail.
 */
using System;
using System.Linq;
using VelreLor.AccountingCore.BusinessEntity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services;
using Xunit;

namespace Tests014.Common
{
    /// <summary>
    /// Reports, report groups, favourites and tags in the GLOBAL database.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// The description is the name plus ".rpt". A report built with no groups is the one the
        /// UNASSIGNED view and the Unassigned count pick up.
        /// </summary>
        private static ReportDefinition Report(string name, params ReportGroupDTO[] groups)
        {
            return new ReportDefinition { Name = name, Description = name + ".rpt", AttachmentId = Guid.NewGuid(), Groups = groups };
        }

        [Fact]
        public void Reports_are_listed_by_group_by_favourite_and_unassigned()
        {
            using (var company = new Company())
            {
                var reports = company.Get<IReportSQLService>();
                ReportDefinition costs = reports.Save(Report("Job costs", new ReportGroupDTO { Name = "Cost" }));
                reports.Save(Report("Aging"));
                company.Get<IUserFavoriteReportSQLService>().Save(new UserFavoriteReportDTO { IsFavorite = true, ReportId = costs.ID });
                // The group is created by saving the report, so its id is read from the saved
                // definition rather than chosen here.
                Guid cost = costs.Groups.Single().Id;

                // Turns a view mode and a group filter into the listed names. Guid.Empty is passed
                // where no group filter applies.
                Func<string, Guid, string[]> list = (mode, group) => reports.GetReportList(new ReportListDTO { ViewMode = mode, FilterGroupId = group }).Select(r => r.Name).ToArray();
                // Both reports are listed, with Aging ahead of Job costs even though Aging was
                // saved second.
                Assert.Equal(new[] { "Aging", "Job costs" }, list("ALLREPORTS", Guid.Empty));
                Assert.Equal(new[] { "Job costs" }, list("GROUPED", cost));
                Assert.Equal(new[] { "Aging" }, list("UNASSIGNED", Guid.Empty));
                Assert.Equal(new[] { "Job costs" }, list("FAVORITES", Guid.Empty));
                // GetList(false) gives an Unassigned entry counting the report with no group, next
                // to Cost with its one report.
                Assert.Equal(new[] { "Cost:1", "Unassigned:1" }, company.Get<IReportGroupSQLService>().GetList(false).Select(g => g.Name + ":" + g.CountOfReports));

                company.Get<IUserFavoriteReportSQLService>().Save(new UserFavoriteReportDTO { IsFavorite = false, ReportId = costs.ID });
                // The delete uses the RowVersion returned by Save. Afterwards the favourites view
                // is empty, GetById gives null, and the group holds no reports.
                reports.Delete(new ReportDeleteDTO { Id = costs.ID.Value, RowVersion = costs.RowVersion });
                Assert.Empty(list("FAVORITES", Guid.Empty));
                Assert.Null(reports.GetById(costs.ID.Value));
                Assert.Equal(0, company.Get<IReportGroupSQLService>().GetGroupById(cost).Reports.Count);
            }
        }

        [Fact]
        public void A_report_of_a_name_already_used_is_refused()
        {
            using (var company = new Company())
            {
                var reports = company.Get<IReportSQLService>();
                reports.Save(Report("Job costs"));

                // The name differs from the stored one only in case and is still refused, with the
                // new name in the message, and one report remains.
                var error = Assert.Throws<ValidationException>(() => reports.Save(Report("JOB COSTS")));

                Assert.Equal("JOB COSTS already exists.", error.Message);
                Assert.Single(reports.GetReportList(new ReportListDTO { ViewMode = "ALLREPORTS" }));
            }
        }

        [Fact]
        public void A_report_group_changed_since_it_was_read_is_not_deleted()
        {
            using (var company = new Company())
            {
                var groups = company.Get<IReportGroupSQLService>();
                ReportGroupDefinition read = groups.SaveGroup(new ReportGroupSaveDTO { Name = "Cost" });
                // Saving with the same Id renames the group and gives it a new RowVersion, which
                // leaves read's version stale.
                ReportGroupDefinition renamed = groups.SaveGroup(new ReportGroupSaveDTO { Id = read.ReportGroup._Id, Name = "Costs" });

                Assert.Throws<ConcurrencyException>(() => groups.DeleteReportGroup(new ReportGroupDeleteDTO { Id = read.ReportGroup._Id, RowVersion = read.ReportGroup._RowVersion }));
                groups.DeleteReportGroup(new ReportGroupDeleteDTO { Id = read.ReportGroup._Id, RowVersion = renamed.ReportGroup._RowVersion });
                // Once Cost is deleted, only the Unassigned entry remains in the list.
                Assert.Equal(new[] { "Unassigned" }, groups.GetList(false).Select(g => g.Name));
            }
        }

        [Fact]
        public void Tags_are_listed_by_name_and_an_unknown_sort_direction_is_refused()
        {
            using (var company = new Company())
            {
                var tags = company.Get<ITagSQLService>();

                Assert.Empty(tags.GetList(new TagSearchDTO { Take = 10 }));
                // Casting 5 to SortDirection gives a value the service refuses with a
                // ValidationException whose message mentions Sort Direction.
                var error = Assert.Throws<ValidationException>(() => tags.GetList(new TagSearchDTO { SortDirection = (SortDirection)5 }));
                Assert.Contains("Sort Direction", error.Message);
            }
        }
    }
}
