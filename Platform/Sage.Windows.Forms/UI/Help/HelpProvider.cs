using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Sage.Configuration;

namespace Sage.UI.Help
{
    /// <summary>
    /// Help for a form: a help file and topic page for the form, and a file and page for each control.
    /// F1 on a control (or the form's help button) shows the control's page, else the form's.
    /// A <c>tspath://</c> help file is resolved to the program's folder.
    /// </summary>
    public class HelpProvider : Component
    {
        private readonly Dictionary<Control, string> _files = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> _pages = new Dictionary<Control, string>();
        private Control _parent;

        /// <summary>Creates the provider.</summary>
        public HelpProvider()
        {
        }

        /// <summary>Creates the provider in a container.</summary>
        public HelpProvider(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>The form's help file.</summary>
        public string FormHelpFile { get; set; }

        /// <summary>The form's topic page in the help file.</summary>
        public string FormHelpTopicPage { get; set; }

        /// <summary>The form whose F1 requests this provider answers.</summary>
        public Control Parent
        {
            get
            {
                return _parent;
            }

            set
            {
                if (_parent != null)
                {
                    _parent.HelpRequested -= OnHelpRequested;
                }

                _parent = value;
                if (_parent != null)
                {
                    _parent.HelpRequested += OnHelpRequested;
                }
            }
        }

        /// <summary>Sets a control's help file (null: the form's).</summary>
        public void SetHelpFile(Control control, string file)
        {
            _files[control] = file;
        }

        /// <summary>Sets a control's topic page (null: the form's).</summary>
        public void SetHelpPage(Control control, string page)
        {
            _pages[control] = page;
        }

        /// <summary>Shows the form's topic page.</summary>
        public void ShowFormHelp()
        {
            Show(FormHelpFile, FormHelpTopicPage);
        }

        private void OnHelpRequested(object sender, HelpEventArgs e)
        {
            Control control = _parent.FindForm() == null ? _parent : _parent.FindForm().ActiveControl;
            string file = null;
            string page = null;
            if (control != null)
            {
                _files.TryGetValue(control, out file);
                _pages.TryGetValue(control, out page);
            }

            Show(file ?? FormHelpFile, page ?? FormHelpTopicPage);
            e.Handled = true;
        }

        private void Show(string file, string page)
        {
            if (string.IsNullOrEmpty(file))
            {
                return;
            }

            string path = file.StartsWith("tspath://", System.StringComparison.OrdinalIgnoreCase) ? PathRegistrar.ResolveUrl(file) : file;
            System.Windows.Forms.Help.ShowHelp(_parent, path, HelpNavigator.Topic, page);
        }
    }
}
