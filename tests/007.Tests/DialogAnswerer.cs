using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Estimating.Tests
{
    /// <summary>
    /// Answers the modal dialogs that open while it runs, in order: each answer gets the dialog and clicks one of its
    /// buttons (the answers run on the UI thread, inside the dialog's own message loop).
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        private readonly Queue<Action<Form>> _answers;
        private readonly HashSet<Form> _answered = new HashSet<Form>();
        private readonly Timer _timer = new Timer { Interval = 100 };

        public DialogAnswerer(params Action<Form>[] answers)
        {
            _answers = new Queue<Action<Form>>(answers);
            _timer.Tick += OnTick;
            _timer.Start();
        }

        /// <summary>The titles of the dialogs answered, in order.</summary>
        public List<string> Titles { get; } = new List<string>();

        /// <summary>Clicks the button of a dialog that has this text (e.g. "&amp;Yes", "No", "OK").</summary>
        public static Action<Form> Click(string text)
        {
            return form => Buttons(form).First(b => b.Text.Replace("&", string.Empty) == text).PerformClick();
        }

        /// <summary>Types a value into the dialog's text box and clicks OK.</summary>
        public static Action<Form> Enter(string value)
        {
            return form =>
            {
                Descendants(form).OfType<TextBox>().First().Text = value;
                Click("OK")(form);
            };
        }

        public void Dispose()
        {
            _timer.Dispose();
        }

        private void OnTick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !_answered.Contains(f)).ToList())
            {
                _answered.Add(form);
                Titles.Add(form.Text);
                if (_answers.Count == 0)
                {
                    Titles.Add("(not expected)");
                    Buttons(form).First().PerformClick();
                    continue;
                }

                _answers.Dequeue()(form);
            }
        }

        private static IEnumerable<Button> Buttons(Control control)
        {
            return Descendants(control).OfType<Button>();
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
