using System;
using System.Linq;
using System.Windows.Forms;
using Sage.AOF;
using Sage.ELNETIA.PJMoveJobsBusiness;
using Sage.Logging;
using Sage.Windows.Forms;

namespace Sage.ELNETIA.PJMoveJobsForms
{
    /// <summary>
    /// Last page of the move jobs wizard: moves the selected jobs with the host's mover when it is shown, and lists
    /// the jobs moved and those left out, with the instruction for after the move.
    /// </summary>
    public class MovePage : UIElementsBase
    {
        private readonly ListBox _results = new ListBox();
        private readonly Label _instruction = new Label();
        private bool _moved;

        /// <summary>
        /// Creates the page over the task's working set.
        /// </summary>
        public MovePage(object workingSet)
            : base(workingSet)
        {
            Description = new StringRetriever().GetString(StringRetriever.ResourceName.TaskName);
            _results.Name = "Results";
            _results.Dock = DockStyle.Fill;
            _instruction.Dock = DockStyle.Bottom;
            _instruction.Height = 48;
            Controls.Add(_results);
            Controls.Add(_instruction);
        }

        /// <summary>The jobs moved, then those left out with the reason.</summary>
        public string[] Results
        {
            get
            {
                return _results.Items.Cast<string>().ToArray();
            }
        }

        /// <summary>
        /// Moves the jobs, once.
        /// </summary>
        public override bool OnElementActivate()
        {
            if (!_moved)
            {
                _moved = true;
                StringRetriever sr = new StringRetriever();
                PJJobsMoveData moveData = (PJJobsMoveData)WorkingSetReference().GetValue("IMoveData");
                DataMover mover = new DataMover(moveData, WorkingSetReference());
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    mover.Move();
                    _instruction.Text = sr.GetString(StringRetriever.ResourceName.Info_Journal_PostMoveInstruction_Message);
                }
                catch (Exception ex)
                {
                    new LogEntry
                    {
                        LogType = LogType.Runtime,
                        Severity = LogSeverity.Error,
                        Task = sr.GetString(StringRetriever.ResourceName.TaskName),
                        Message = ex.Message,
                        Details = ex.ToString()
                    }.Create();
                    _instruction.Text = ex.Message;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }

                _results.Items.AddRange(mover.Moved.ToArray());
                _results.Items.AddRange(mover.Rejected.ToArray());
            }

            return base.OnElementActivate();
        }
    }
}
