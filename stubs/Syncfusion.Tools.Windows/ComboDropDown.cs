// Stand-in for the third-party tools suite's drop-down combo (Syncfusion ComboDropDown): an edit box with a
// drop-down button. A derived combo supplies the control the button drops down.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A combo made of an edit box and a button that drops down a popup control.
    /// </summary>
    public class ComboDropDown : Control
    {
        private readonly TextBox _textBox = new TextBox();
        private readonly Button _dropDownButton = new Button();
        private readonly ToolStripDropDown _popup = new ToolStripDropDown();

        /// <summary>
        /// Creates the combo: the edit box fills it, the drop-down button sits on its right.
        /// </summary>
        public ComboDropDown()
        {
            _dropDownButton.Text = "v";
            _dropDownButton.Width = 20;
            _dropDownButton.Dock = DockStyle.Right;
            _dropDownButton.TabStop = false;
            _dropDownButton.Click += (sender, e) => ShowDropDown();
            _textBox.Dock = DockStyle.Fill;
            Controls.Add(_textBox);
            Controls.Add(_dropDownButton);
            Size = new Size(200, _textBox.PreferredHeight);
        }

        /// <summary>The edit box of the combo.</summary>
        public TextBox TextBox
        {
            get { return _textBox; }
        }

        /// <summary>The control the button drops down (null: the button does nothing).</summary>
        protected Control PopupControl { get; set; }

        /// <summary>
        /// Drops the popup control down under the combo.
        /// </summary>
        public void ShowDropDown()
        {
            if (PopupControl == null)
            {
                return;
            }

            _popup.Items.Clear();
            PopupControl.Width = Math.Max(PopupControl.Width, Width);
            _popup.Items.Add(new ToolStripControlHost(PopupControl) { AutoSize = false, Size = PopupControl.Size });
            _popup.Show(this, new Point(0, Height));
        }

        /// <summary>
        /// Closes the dropped-down popup.
        /// </summary>
        public void HideDropDown()
        {
            _popup.Close();
        }
    }
}
