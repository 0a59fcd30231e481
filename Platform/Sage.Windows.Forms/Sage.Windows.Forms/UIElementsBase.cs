using System.Windows.Forms;
using Sage.AOF;

namespace Sage.Windows.Forms
{
    /// <summary>
    /// A page of a task wizard: a control the wizard shows in its page area, with the working set the task's pages
    /// share, the description the wizard shows above it, and the calls the wizard makes when it enters and leaves it.
    /// </summary>
    public class UIElementsBase : UserControl
    {
        private readonly WorkingSet _workingSet;

        /// <summary>
        /// Creates the page over the task's working set.
        /// </summary>
        public UIElementsBase(object workingSet)
        {
            _workingSet = (WorkingSet)workingSet;
        }

        /// <summary>The text the wizard shows above the page.</summary>
        public string Description { get; set; }

        /// <summary>
        /// The working set the task's pages share.
        /// </summary>
        public WorkingSet WorkingSetReference()
        {
            return _workingSet;
        }

        /// <summary>
        /// Called once, before the wizard first shows its first page; false stops the wizard.
        /// </summary>
        public virtual bool OnOneTimePreActivate()
        {
            return true;
        }

        /// <summary>
        /// Called each time the wizard shows the page; false keeps the wizard from showing it.
        /// </summary>
        public virtual bool OnElementActivate()
        {
            return true;
        }

        /// <summary>
        /// Called each time the wizard leaves the page; false keeps the wizard on the page.
        /// </summary>
        public virtual bool OnElementDeactivate(ElementDeactivationDirection direction)
        {
            return true;
        }
    }
}
