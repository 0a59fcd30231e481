// Stand-in for the estimating program's main window (window class PrecisionFrame). It shows an estimate's items;
// message 0x6A7 from project management makes it take the requests in its inbox: it loads the estimate named, and
// "Send to Project Management" answers the request (the agent then calls project management back).
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using PInvoke;

namespace PEWin
{
    /// <summary>
    /// The estimating window.
    /// </summary>
    public class EstimatingWindow : Form
    {
        /// <summary>The window class project management looks for.</summary>
        public const string WindowClass = "PrecisionFrame";

        private const long RequestWaitingMessage = 0x6A7;
        private readonly ListBox _items = new ListBox { Dock = DockStyle.Fill };
        private readonly Button _sendButton = new Button { Dock = DockStyle.Bottom, Text = "Send to Project Management", Enabled = false };
        private readonly Timer _messages = new Timer { Interval = 200 };
        private string _requestId;

        /// <summary>Creates the window, showing an estimate when one is given.</summary>
        public EstimatingWindow(string estimate)
        {
            Text = "Estimating";
            Size = new Size(520, 360);
            Controls.Add(_items);
            Controls.Add(_sendButton);
            _sendButton.Click += (sender, e) => Answer();
            _messages.Tick += (sender, e) => ReadMessages();
            Load += (sender, e) =>
            {
                User32.RegisterWindow(WindowClass, Handle);
                _messages.Start();
            };
            FormClosed += (sender, e) => User32.UnregisterWindow(WindowClass);
            ShowEstimate(estimate);
        }

        private void ReadMessages()
        {
            if (User32.ReadMessages(Handle).Any(m => m[0] == RequestWaitingMessage))
            {
                foreach (string request in Directory.GetFiles(EstimatingMessageAgent.Inbox, "*.request"))
                {
                    XmlDocument document = new XmlDocument();
                    document.Load(request);
                    File.Delete(request);
                    _requestId = document.SelectSingleNode("//MessageTargetId").InnerText;
                    ShowEstimate(document.SelectSingleNode("//Estimate").InnerText);
                    _sendButton.Enabled = true;
                }
            }
        }

        private void Answer()
        {
            File.WriteAllText(Path.Combine(EstimatingMessageAgent.Inbox, _requestId + ".reply"), Text);
            _sendButton.Enabled = false;
        }

        private void ShowEstimate(string estimate)
        {
            _items.Items.Clear();
            if (string.IsNullOrEmpty(estimate) || !File.Exists(estimate))
            {
                Text = "Estimating";
                return;
            }

            Text = "Estimating - " + estimate;
            foreach (XElement item in XElement.Load(estimate).Elements("Item"))
            {
                _items.Items.Add(string.Join("  ", new[] { "Phase", "Item", "Description", "TakeoffQuantity", "TakeoffUnit" }.Select(a => (string)item.Attribute(a))));
            }
        }
    }
}
