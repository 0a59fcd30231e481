using System;
using System.Windows.Forms;
using Sage.AOF;
using Sage.ELNETIA.PJMoveJobsBusiness;
using Sage.ELNETIA.PJMoveJobsForms;
using Sage.Windows.Forms;
using Sage.Windows.Forms.ELNETIA;

namespace Start
{
    /// <summary>Commands of parts 010 and 012 (move jobs).</summary>
    internal static class MoveJobsCommands
    {
        /// <summary>
        /// move-jobs: opens the move jobs wizard on the session's company (warning, destination folder, company name
        /// and description, job selection, review, preparing the destination, move); prints the jobs moved.
        /// </summary>
        [Command("move-jobs", "(the wizard, on --company)")]
        private static int MoveJobs(string[] args)
        {
            TaskSession workingSet = new TaskSession();
            workingSet.SetValue("IMoveData", new PJJobsMoveData());
            MovePage movePage = new MovePage(workingSet);
            Application.EnableVisualStyles();
            using (WizardForm wizard = new WizardForm(new StringRetriever().GetString(StringRetriever.ResourceName.TaskName),
                new WarningPage(workingSet),
                new DestinationPageUIElement(workingSet),
                new ControlFileInfoPage(workingSet),
                new JobSelectionPage(workingSet),
                new ReviewElement(workingSet, "Sage.ELNETIA.PJMoveJobsForms.ReviewPage, Sage.ELNETIA.PJMoveJobsForms"),
                new PreprocessingPage(workingSet),
                movePage))
            {
                if (wizard.ShowDialog() != DialogResult.OK)
                {
                    Console.WriteLine("Cancelled.");
                    return 1;
                }
            }

            foreach (string result in movePage.Results)
            {
                Console.WriteLine(result);
            }

            return 0;
        }
    }
}
