using System.Linq;
using System.Windows.Forms;
using Sage.ELNETIA.PJMoveJobsBusiness;
using Sage.Windows.Forms;

namespace Sage.ELNETIA.PJMoveJobsForms
{
    /// <summary>
    /// First page of the move jobs wizard: three reminders (processing finished, data backed up, other users
    /// out), each of which must be answered Yes before the wizard goes on.
    /// </summary>
    public class WarningPage : UIElementsBase
    {
        private readonly CheckBox[] _answers = new CheckBox[3];

        /// <summary>
        /// Creates the page over the task's working set.
        /// </summary>
        public WarningPage(object workingSet)
            : base(workingSet)
        {
            StringRetriever sr = new StringRetriever();
            Description = sr.GetString(StringRetriever.ResourceName.WarningPageDescription);
            StringRetriever.ResourceName[,] reminders =
            {
                { StringRetriever.ResourceName.ProcessingQuestion, StringRetriever.ResourceName.ProcessingRecommendation },
                { StringRetriever.ResourceName.BackupQuestion, StringRetriever.ResourceName.BackupRecommendation },
                { StringRetriever.ResourceName.AllUsersOutQuestion, StringRetriever.ResourceName.AllUsersOutRecommendation },
            };
            for (int i = 0; i < _answers.Length; i++)
            {
                int top = 12 + (i * 96);
                Controls.Add(new Label { Text = sr.GetString(reminders[i, 0]), Left = 12, Top = top, Width = 560, Height = 20 });
                Controls.Add(new Label { Text = sr.GetString(reminders[i, 1]), Left = 24, Top = top + 22, Width = 548, Height = 36 });
                _answers[i] = new CheckBox { Name = "Reminder" + i, Text = "Yes", Left = 24, Top = top + 60, Width = 80 };
                Controls.Add(_answers[i]);
            }
        }

        /// <summary>
        /// Goes on only when every reminder is answered Yes.
        /// </summary>
        public override bool OnElementDeactivate(ElementDeactivationDirection eDirection)
        {
            if (eDirection == ElementDeactivationDirection.edirNext && _answers.Any(a => !a.Checked))
            {
                StringRetriever sr = new StringRetriever();
                MessageBox.Show(this, sr.GetString(StringRetriever.ResourceName.Error_ReminderQuestionsMustBeYes),
                    sr.GetString(StringRetriever.ResourceName.Error_ReminderQuestionsMustBeYes_DialogTitle), MessageBoxButtons.OK);
                return false;
            }

            return base.OnElementDeactivate(eDirection);
        }
    }
}
