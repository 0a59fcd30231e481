/*
 * Tests the JC commitment change-order task policy by adding it to an AppShell whose DataFolder is
 * a company folder built for each case. Company writes the chosen files: empty PJ files, and JC
 * tables with job rows and commitment change orders written through CompanyStore. PolicyFor sets
 * the shell's data, adds the policy and reads IsOn. The last test shows the value is kept until
 * the shell's data folder changes.
 */
using System;
using System.Data;
using System.IO;
using Sage.Data.ELNETIA.Provider;
using Sage.ELNETIA.Business.JC.Desktop;
using Sage.UI.AppShell;
using Xunit;

namespace JCDesktop.Tests
{
    /// <summary>The JC commitment change-order task policy of part 004, loaded by the shell as the desktop loads it.</summary>
    public class JCCCOTaskPolicyTests : IDisposable
    {
        /// <summary>
        /// One root per test instance; Dispose deletes it together with every company folder made
        /// under it.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "jc004-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            Directory.Delete(_root, true);
        }

        // A company folder: the PJ files when asked, and master.jcm holding the jobs (JOB, JCOMETH) and commitment COs given.
        private string Company(string name, bool pjFiles, bool jcFile, object[][] jobs = null, string[] commitmentCOs = null)
        {
            // Each company is a named subfolder, so one test can build several companies under the
            // same root.
            string folder = Path.Combine(_root, name);
            Directory.CreateDirectory(folder);
            if (pjFiles)
            {
                // Both PJ files are written empty; only whether they are present differs between
                // cases.
                File.WriteAllText(Path.Combine(folder, "master.pjm"), string.Empty);
                File.WriteAllText(Path.Combine(folder, "document.pjd"), string.Empty);
            }

            if (jcFile)
            {
                CompanyStore store = CompanyStore.Open(folder);
                DataTable jobTable = store.GetTable("JCM_MASTER_JOB", true);
                // Null jobs or change orders still save both tables, just without rows.
                foreach (object[] job in jobs ?? new object[0][])
                {
                    DataRow row = jobTable.NewRow();
                    // Each job array is the JOB value, then the JCOMETH flag.
                    row["JOB"] = job[0];
                    row["JCOMETH"] = job[1];
                    jobTable.Rows.Add(row);
                }

                store.Save(jobTable);
                DataTable coTable = store.GetTable("JCM_MASTER_COMMITMENT_CO", true);
                foreach (string co in commitmentCOs ?? new string[0])
                {
                    // Each change-order string fills the table's first column.
                    coTable.Rows.Add(co);
                }

                store.Save(coTable);
            }

            return folder;
        }

        /// <summary>
        /// DataFolder and UserID are set before the policy is added, so they are already there when
        /// IsOn is read.
        /// </summary>
        private static bool PolicyFor(string folder, out AppShell shell, out jcCCOTaskPolicy policy)
        {
            shell = new AppShell();
            shell.SetData("DataFolder", folder);
            shell.SetData("UserID", "tester");
            policy = new jcCCOTaskPolicy();
            shell.AddPolicy(policy);
            return shell.IsOn(policy);
        }

        private static bool PolicyFor(string folder)
        {
            AppShell shell;
            jcCCOTaskPolicy policy;
            return PolicyFor(folder, out shell, out policy);
        }

        [Fact]
        public void AJobWithoutPJChangeManagementKeepsJCCommitmentCOs()
        {
            AppShell shell;
            jcCCOTaskPolicy policy;
            // Job 100 has JCOMETH true and 200 has false; with no change orders, the one false job
            // is enough to turn the policy on.
            string folder = Company("a", true, true, new[] { new object[] { "100", true }, new object[] { "200", false } });
            Assert.True(PolicyFor(folder, out shell, out policy));
            Assert.Equal("Using JC Commitment CO's", policy.GetPolicyDescription(shell.IsOn(policy)));
        }

        [Fact]
        public void WithoutThePJFilesThePolicyIsOn()
        {
            // Without the PJ files the policy is on, whatever the jobs hold.
            Assert.True(PolicyFor(Company("b", false, true, new[] { new object[] { "100", true } })));
        }

        [Fact]
        public void PJFilesWithoutTheJCMasterFileTurnThePolicyOff()
        {
            // With the PJ files present and no JC tables written, the policy is off.
            Assert.False(PolicyFor(Company("c", true, false)));
        }

        [Fact]
        public void NoSuchJobAndNoCommitmentCOsTurnThePolicyOff()
        {
            // Same jobs in both; only the one commitment change order differs, and it turns the
            // policy from off to on.
            Assert.False(PolicyFor(Company("d", true, true, new[] { new object[] { "100", true } })));
            Assert.True(PolicyFor(Company("e", true, true, new[] { new object[] { "100", true } }, new[] { "SUB1" })));
        }

        [Fact]
        public void TheValueIsKeptUntilTheDataFolderChanges()
        {
            AppShell shell;
            jcCCOTaskPolicy policy;
            string off = Company("f", true, false);
            Assert.False(PolicyFor(off, out shell, out policy));
            File.Delete(Path.Combine(off, "master.pjm"));
            // After a PJ file is removed and the policy reapplied, the off value stays as it was.
            shell.ApplyTaskPolicy(policy);
            Assert.False(shell.IsOn(policy));

            // Only the data folder change re-evaluates: folder g, whose only job has JCOMETH
            // false, turns the policy on.
            shell.ChangeDataFolder(Company("g", true, true, new[] { new object[] { "100", false } }));
            Assert.True(shell.IsOn(policy));
        }
    }
}
