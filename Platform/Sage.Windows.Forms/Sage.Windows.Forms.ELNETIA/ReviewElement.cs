using System;
using System.Collections.Specialized;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace Sage.Windows.Forms.ELNETIA
{
    /// <summary>
    /// The wizard's review page: shows the records a task's <see cref="IReviewPage"/> will work on and asks it
    /// for the last confirmation when the user goes on. The task's review page is created, by its type name, over
    /// the move data of the working set ("IMoveData").
    /// </summary>
    public class ReviewElement : UIElementsBase
    {
        private readonly string _reviewPageType;
        private readonly Label _summaryLabel = new Label();
        private readonly DataGridView _grid = new DataGridView();
        private IReviewPage _reviewPage;

        /// <summary>
        /// Creates the page over the working set and the assembly-qualified type name of the task's review page.
        /// </summary>
        public ReviewElement(object workingSet, string reviewPageType)
            : base(workingSet)
        {
            _reviewPageType = reviewPageType;
            _summaryLabel.Dock = DockStyle.Top;
            _summaryLabel.Height = 40;
            _grid.Name = "ReviewGrid";
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AutoGenerateColumns = false;
            Controls.Add(_grid);
            Controls.Add(_summaryLabel);
        }

        /// <inheritdoc/>
        public override bool OnElementActivate()
        {
            if (_reviewPage == null)
            {
                _reviewPage = (IReviewPage)Activator.CreateInstance(Type.GetType(_reviewPageType, true),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new[] { WorkingSetReference().GetValue("IMoveData") }, null);
            }

            string gridLabel;
            NameValueCollection columns;
            DataView rows = _reviewPage.CriteriaSummaryGridData(out gridLabel, out columns);
            _grid.Columns.Clear();
            foreach (string name in columns.AllKeys)
            {
                _grid.Columns.Add(new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = columns[name] });
            }

            _grid.DataSource = rows;
            _summaryLabel.Text = (gridLabel + " " + _reviewPage.NumberOfEntities + " " + _reviewPage.DataType).Trim()
                + (_reviewPage.NumberOfEntities > _reviewPage.RecommendedMax ? " (more than " + _reviewPage.RecommendedMax + ")" : string.Empty);
            Description = _reviewPage.CriteriaDescription ?? _summaryLabel.Text;
            return base.OnElementActivate();
        }

        /// <inheritdoc/>
        public override bool OnElementDeactivate(ElementDeactivationDirection direction)
        {
            if (direction == ElementDeactivationDirection.edirNext && !_reviewPage.Validate(WorkingSetReference()))
            {
                // The task is not to run: the wizard ends without changing anything.
                Form wizard = FindForm();
                if (wizard != null)
                {
                    wizard.DialogResult = DialogResult.Cancel;
                    wizard.Close();
                }

                return false;
            }

            return base.OnElementDeactivate(direction);
        }
    }
}
