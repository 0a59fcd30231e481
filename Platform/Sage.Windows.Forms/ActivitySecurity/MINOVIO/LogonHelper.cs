// Plain stand-in for the desktop's logon dialog: it asks for the user name to log on with and sets it
// on the session; the company's security data (roles) then decides what that user may do.
using System.Drawing;
using System.Windows.Forms;
using Sage.Data.ELNETIA;

namespace Sage.Windows.Forms.ActivitySecurity.MINOVIO
{
    /// <summary>
    /// Logs the user on to the open company when its security is in force.
    /// </summary>
    public static class LogonHelper
    {
        /// <summary>
        /// True to log on against the company's security directly, without the desktop.
        /// </summary>
        public static bool useEnforceSecurityDirect;

        /// <summary>
        /// Asks for the user to log on with; returns false when the user cancels.
        /// </summary>
        public static bool Logon(IWin32Window owner)
        {
            ELNETIASession session = ELNETIASessionFactory.GetELNETIASession();
            using (Form dialog = new Form())
            using (TextBox userName = new TextBox())
            using (Button ok = new Button())
            using (Button cancel = new Button())
            {
                dialog.Text = "Logon";
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.ClientSize = new Size(300, 80);
                userName.SetBounds(10, 10, 280, 20);
                userName.Text = session.UserName;
                ok.SetBounds(130, 45, 75, 25);
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                cancel.SetBounds(215, 45, 75, 25);
                cancel.Text = "Cancel";
                cancel.DialogResult = DialogResult.Cancel;
                dialog.Controls.AddRange(new Control[] { userName, ok, cancel });
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                session.UserName = userName.Text;
                return true;
            }
        }
    }
}
