using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Sage.Windows.Forms.CompositeControls
{
    /// <summary>
    /// Keeps a form's place and size between runs: read when the form loads, written when it closes, in the file
    /// &lt;local application data&gt;/&lt;SettingsFolderName&gt;/&lt;SettingsFileName or the form's name&gt;.txt
    /// as "x,y,width,height".
    /// </summary>
    public class PersistWindowStateComponent : Component
    {
        private Form _form;

        /// <summary>Creates the component in a container.</summary>
        public PersistWindowStateComponent(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Whether the state is kept.</summary>
        public bool PersistenceEnabled { get; set; }

        /// <summary>The folder of the settings file.</summary>
        public string SettingsFolderName { get; set; }

        /// <summary>The settings file's name (the form's name when empty).</summary>
        public string SettingsFileName { get; set; }

        /// <summary>The form whose state is kept.</summary>
        public Form Form
        {
            get
            {
                return _form;
            }

            set
            {
                if (_form != null)
                {
                    _form.Load -= OnLoad;
                    _form.FormClosed -= OnClosed;
                }

                _form = value;
                if (_form != null)
                {
                    _form.Load += OnLoad;
                    _form.FormClosed += OnClosed;
                }
            }
        }

        private string SettingsPath
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), SettingsFolderName ?? string.Empty);
                return Path.Combine(folder, (string.IsNullOrEmpty(SettingsFileName) ? _form.Name : SettingsFileName) + ".txt");
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            if (!PersistenceEnabled || !File.Exists(SettingsPath))
            {
                return;
            }

            string[] values = File.ReadAllText(SettingsPath).Split(',');
            int[] numbers = new int[4];
            for (int i = 0; i < 4; i++)
            {
                if (values.Length != 4 || !int.TryParse(values[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out numbers[i]))
                {
                    return;
                }
            }

            _form.StartPosition = FormStartPosition.Manual;
            _form.Location = new Point(numbers[0], numbers[1]);
            if (_form.FormBorderStyle == FormBorderStyle.Sizable || _form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
            {
                _form.Size = new Size(numbers[2], numbers[3]);
            }
        }

        private void OnClosed(object sender, FormClosedEventArgs e)
        {
            if (!PersistenceEnabled || _form.WindowState != FormWindowState.Normal)
            {
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
            File.WriteAllText(SettingsPath, string.Join(",", _form.Left, _form.Top, _form.Width, _form.Height));
        }
    }
}
