using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sage.Windows.Forms
{
    /// <summary>
    /// The task wizard: shows its pages one after another with the page's description above it, and Back, Next
    /// (Finish on the last page) and Cancel below. A page is left only when its <see cref="UIElementsBase.OnElementDeactivate"/>
    /// agrees; Finish on the last page closes the wizard with <see cref="DialogResult.OK"/>.
    /// </summary>
    public class WizardForm : Form
    {
        private readonly List<UIElementsBase> _pages = new List<UIElementsBase>();
        private readonly Label _descriptionLabel = new Label();
        private readonly Panel _pagePanel = new Panel();
        private readonly Button _backButton = new Button();
        private readonly Button _nextButton = new Button();
        private readonly Button _cancelButton = new Button();
        private int _current = -1;

        /// <summary>
        /// Creates the wizard with its title and pages, in order.
        /// </summary>
        public WizardForm(string title, params UIElementsBase[] pages)
        {
            _pages.AddRange(pages);
            Text = title;
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterScreen;
            _descriptionLabel.Dock = DockStyle.Top;
            _descriptionLabel.Height = 48;
            _descriptionLabel.Padding = new Padding(8);
            _pagePanel.Dock = DockStyle.Fill;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            _cancelButton.Text = "Cancel";
            _cancelButton.DialogResult = DialogResult.Cancel;
            _cancelButton.SetBounds(552, 8, 80, 24);
            _nextButton.Text = "Next >";
            _nextButton.SetBounds(464, 8, 80, 24);
            _nextButton.Click += (sender, e) => MoveNext();
            _backButton.Text = "< Back";
            _backButton.SetBounds(376, 8, 80, 24);
            _backButton.Click += (sender, e) => MovePrevious();
            buttons.Controls.AddRange(new Control[] { _backButton, _nextButton, _cancelButton });
            Controls.Add(_pagePanel);
            Controls.Add(_descriptionLabel);
            Controls.Add(buttons);
            CancelButton = _cancelButton;
        }

        /// <summary>The page shown (null before the wizard starts).</summary>
        public UIElementsBase CurrentPage
        {
            get
            {
                return _current >= 0 && _current < _pages.Count ? _pages[_current] : null;
            }
        }

        /// <summary>
        /// Shows the first page, after its one-time preparation; false when the page refuses.
        /// </summary>
        public bool Start()
        {
            if (_pages.Count == 0 || !_pages[0].OnOneTimePreActivate())
            {
                return false;
            }

            return Show(0);
        }

        /// <summary>
        /// Leaves the page forward: shows the next page, or on the last page finishes the wizard. False when the
        /// page (or the next page) keeps the wizard where it is.
        /// </summary>
        public bool MoveNext()
        {
            if (CurrentPage == null || !CurrentPage.OnElementDeactivate(ElementDeactivationDirection.edirNext))
            {
                return false;
            }

            if (_current == _pages.Count - 1)
            {
                DialogResult = DialogResult.OK;
                Close();
                return true;
            }

            return Show(_current + 1);
        }

        /// <summary>
        /// Leaves the page backward to the previous page; false when the page keeps the wizard where it is.
        /// </summary>
        public bool MovePrevious()
        {
            if (_current <= 0 || !CurrentPage.OnElementDeactivate(ElementDeactivationDirection.edirPrevious))
            {
                return false;
            }

            return Show(_current - 1);
        }

        /// <inheritdoc/>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Start())
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private bool Show(int index)
        {
            UIElementsBase page = _pages[index];
            if (!page.OnElementActivate())
            {
                return false;
            }

            _current = index;
            _pagePanel.Controls.Clear();
            page.Dock = DockStyle.Fill;
            _pagePanel.Controls.Add(page);
            _descriptionLabel.Text = page.Description;
            _backButton.Enabled = index > 0;
            _nextButton.Text = index == _pages.Count - 1 ? "Finish" : "Next >";
            return true;
        }
    }
}
