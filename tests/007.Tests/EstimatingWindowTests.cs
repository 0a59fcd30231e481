/*
 * Exercises the estimating launch path and related classes against registered window handles and a
 * local message target. The launch test registers a handle for the estimating window class and
 * records every post through User32.MessagePosted. It lets StartPEWin run until a request file
 * naming the estimate appears in the agent's inbox, then renames that file to a reply. It then
 * waits for a post to the PJ window. The other tests cover refusal of a callback for another
 * request, creation and lookup of an estimate file, and listing of .pee files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PInvoke;
using Sage.ELNETIA.EstimatingInterface;
using Sage.Messaging;
using Xunit;

namespace Estimating.Tests
{
    /// <summary>
    /// The estimating window started for a PJ window, its callback, and the other jobs of the COM classes.
    /// </summary>
    public class EstimatingWindowTests
    {
        public EstimatingWindowTests()
        {
            // Runs before every test, because xUnit creates a new instance for each one.
            EstimatingInstallation.RegisterOne();
        }

        [Fact]
        public void Start_HandsTheEstimateToTheWindow_AndItsAnswerAsksPJToImport()
        {
            new Company();
            List<long[]> posted = new List<long[]>();
            // Only the window and message id of each post are kept. The lock on the list guards
            // adds made while the test thread polls it.
            Action<IntPtr, uint, long, long> record = (window, message, wParam, lParam) => { lock (posted) { posted.Add(new[] { window.ToInt64(), message }); } };
            // The GUID lets this test's request be told apart from any other files in the inbox.
            string estimate = "/estimates/" + Guid.NewGuid().ToString("N") + ".est";
            // The two handles only need to differ, so posts to each window can be separated.
            IntPtr estimatingWindow = new IntPtr(424242);
            IntPtr pjWindow = new IntPtr(737373);
            User32.RegisterWindow(PEWin.EstimatingWindow.WindowClass, estimatingWindow);
            // The agent is added as a running target for the request message id, so the starter's
            // request goes to its inbox.
            SystemMessageBoardFactory.LocalMessageBoardTargetCache.AddRunningTarget(PEWin.EstimatingMessageAgent.RequestMessageId, new PEWin.EstimatingMessageAgent());
            User32.MessagePosted += record;
            try
            {
                using (StartPEWin starter = new StartPEWin())
                {
                    starter.Start(estimate, true, pjWindow, pjWindow, "tester", "secret");

                    // The request must contain both the estimate path and NewEstimate true, which
                    // matches the true passed to Start.
                    string request = Directory.GetFiles(PEWin.EstimatingMessageAgent.Inbox, "*.request").Single(f => File.ReadAllText(f).Contains("<Estimate>" + estimate + "</Estimate><NewEstimate>true</NewEstimate>"));
                    // Exactly two messages, in this order, must have been posted to the estimating
                    // window.
                    Assert.Equal(new long[] { 0x6A8, 0x6A7 }, User32.ReadMessages(estimatingWindow).Select(m => m[0]));
                    // Renaming the request to .reply answers it. The loop then polls for up to 10
                    // seconds until something is posted to the PJ window.
                    File.Move(request, Path.ChangeExtension(request, ".reply"));
                    DateTime end = DateTime.Now.AddSeconds(10);
                    while (DateTime.Now < end && !posted.Any(p => p[0] == pjWindow.ToInt64()))
                    {
                        Thread.Sleep(50);
                    }
                }

                Assert.Contains(posted, p => p[0] == pjWindow.ToInt64() && p[1] == 1037);
            }
            finally
            {
                // Unhooks the recorder, unregisters the class, and reads and discards whatever was
                // posted to the PJ window.
                User32.MessagePosted -= record;
                User32.UnregisterWindow(PEWin.EstimatingWindow.WindowClass);
                User32.ReadMessages(pjWindow);
            }
        }

        [Fact]
        public void Callback_OfAnotherRequest_IsRefused_AndPostsNothing()
        {
            EstimatingMessageTarget target = new EstimatingMessageTarget("mine", new IntPtr(515151), new IntPtr(515151));

            // The request id "another" differs from the target's "mine".
            MessageResponseCollection refused = new MessageResponseCollection(target.ReceiveMessage(new MessageTypeDescriptor("ESTIMATE_TO_JC_DATA").Xml, "another"));

            Assert.Equal(0, refused.SuccessCount);
            // The same handle serves as both windows, so reading it once covers every post the
            // target could have made.
            Assert.Empty(User32.ReadMessages(new IntPtr(515151)));
        }

        [Fact]
        public void CreatedEstimate_Exists_InTheUsersEstimatesFolder()
        {
            EstimatingInterface estimating = new EstimatingInterface();
            string name = "EstimatingTests_" + Guid.NewGuid().ToString("N");

            string path = estimating.CreateEstimate(name, "100", "Main Street");
            try
            {
                Assert.Equal(Path.Combine(Sage.Estimating.ProjectManagementInterface.PJInterface.EstimatesFolder, name + ".est"), path);
                Assert.True(estimating.EstimateExists(path));
                // Appending a suffix gives a path with no file, so this shows the negative case.
                Assert.False(estimating.EstimateExists(path + ".missing"));
                Assert.True(estimating.IsEstimatingInstalled);
            }
            finally
            {
                // Deleted in finally so the user's estimates folder is not left with test files.
                File.Delete(path);
            }
        }

        [Fact]
        public void ExistingFiles_ListsTheEstimatesOfTheFolderByName()
        {
            string folder = Path.Combine(Path.GetTempPath(), "EstimatingTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "north.pee"), string.Empty);
            File.WriteAllText(Path.Combine(folder, "notes.txt"), string.Empty);

            using (ListExistingFiles files = new ListExistingFiles(folder))
            {
                files.Show();

                // Only north.pee is listed, and without its extension; notes.txt is left out.
                Assert.Equal(new object[] { "north" }, files.Controls.OfType<ListBox>().Single().Items.Cast<object>());
                Assert.EndsWith(folder, files.Text);
            }
        }
    }
}
