using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Sage.Data.ELNETIA;

namespace VelraZo.AatrixIntegration
{
    [CLSCompliant(true)]
    public class Aatrix1099Form : Form
    {
        #region Class Variables

        private bool _disposed;
        /// <summary>
        /// The country of the current instance (e.g. US).
        /// </summary>
        protected AatrixCountryCode m_Country;
        /// <summary>
        /// Generic 1099 forms icon.
        /// </summary>
        private Icon _icon = null;
        /// <summary>
        /// "History" button tool tip.
        /// </summary>
        private ToolTip _historyButton1099ToolTip = null;
        /// <summary>
        /// "Generate" button tool tip.
        /// </summary>
        private ToolTip _generateButton1099ToolTip = null;
        /// <summary>
        /// Extracts the specified icon resource from a file.
        /// </summary>
        [DllImport("Shell32", CharSet = CharSet.Auto)]
        internal static extern int ExtractIconEx([MarshalAs(UnmanagedType.LPTStr)] string lpszFile
              , int nIconIndex, IntPtr[] phIconLarge, IntPtr[] phIconSmall, int nIcons);
        /// <summary>
        /// Destroys an icon and frees any memory the icon occupied.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern bool DestroyIcon(IntPtr phIcon);
        /// <summary>
        /// Icon handle.
        /// </summary>
        private IntPtr _hIcon = IntPtr.Zero;

        #endregion Class Variables

        #region Public Functions

        /// <summary>
        /// Aatrix1099 Form default constructor.
        /// </summary>
        public Aatrix1099Form()
        {
            Initialize();
            m_Country = AatrixCountryCode.UNDEFINED;
        }
        /// <summary>
        /// The finalizer frees only the unmanaged icon handle; managed objects may already be
        /// collected when it runs.
        /// </summary>
        ~Aatrix1099Form()
        {
            Dispose(false);
        }

        /// <summary>
        /// Aatrix1099 Form constructor.
        /// </summary>
        /// <param name="country">The country of the current instance (e.g. US).</param>
        public Aatrix1099Form(AatrixCountryCode country)
        {
            Initialize();
            m_Country = country;
        }

        private void Initialize()
        {
            // This runs before any UI is set up; a declined or accepted update throws
            // AatrixErrorException out of the constructor, so the form is never created.
            Setup.UpdateAatrixIfNecessary();

            Text = Setup.TaskTitle;

            // Define tool tips.
            _historyButton1099ToolTip = new ToolTip();
            _generateButton1099ToolTip = new ToolTip();

            // Get icon handle.
            IntPtr[] hDummy = new IntPtr[1] { IntPtr.Zero };
            // The shell icon is pulled from this executable's first icon; only the small size is
            // requested, and the handle stays zero when the file has none.
            ExtractIconEx(Application.ExecutablePath, 0, null, hDummy, 1);
            // A zero handle means no icon was found, so the form keeps its default icon and
            // Dispose has nothing to destroy.
            if (hDummy[0] != IntPtr.Zero)
            {
                _hIcon = hDummy[0];
                // Icon.FromHandle does not own the handle, so _hIcon is kept to be freed with
                // DestroyIcon in Dispose.
                _icon = Icon.FromHandle(_hIcon);
            }
        }

        /// <summary>
        /// Sets the history tooltip text.
        /// </summary>
        /// <param name="histButton"></param>
        /// <param name="histText"></param>
        public void SetHistoryButtonToolTip(Control histButton, string histText)
        {
            _historyButton1099ToolTip.SetToolTip(histButton, histText);
        }
        /// <summary>
        /// Sets the generate tooltip text.
        /// </summary>
        /// <param name="genButton"></param>
        /// <param name="genText"></param>
        public void SetGenerateButtonToolTip(Control genButton, string genText)
        {
            _generateButton1099ToolTip.SetToolTip(genButton, genText);
        }

        /// <summary>
        /// Not wired to Load here; a derived form must attach it for the extracted icon to be
        /// shown.
        /// </summary>
        protected void base_Load(object sender, EventArgs e)
        {
            if (_icon != null)
            {
                Icon = _icon;
            }
        }
        /// <summary>
        /// The _disposed flag makes repeated calls harmless and keeps the finalizer from running
        /// after an explicit dispose.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                Dispose(true);
                _disposed = true;
                GC.SuppressFinalize(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Cleanup local variables
            if (disposing)
            {
                if (_icon != null)
                {
                    _icon.Dispose();
                    _icon = null;
                }
            }

            // The native handle is released on both the dispose and the finalizer paths, then
            // zeroed so a second pass does nothing.
            if (_hIcon != IntPtr.Zero)
            {
                DestroyIcon(_hIcon);
                _hIcon = IntPtr.Zero;
            }

            base.Dispose (disposing);
        }

        /// <summary>
        /// Function to validate the Federal ID number.
        /// </summary>
        /// <param name="ein"></param>
        /// <param name="isCanadaEIN"></param>
        /// <param name="isForeignEntity"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        protected bool ValidateFEIN(string ein, bool isCanadaEIN, bool isForeignEntity, ref string message)
        {
            // Only the branch that matches is applied: foreign first, then Canadian, then US.
            // message is set only on failure.
            bool ein_check = false;

            int digits = 0;
            int letters = 0;
            int unknowns = 0;

            // Hyphens are skipped in the count; any other non-letter, non-digit character counts
            // as unknown and fails both Canadian and US checks. A null ein throws here.
            foreach (char c in ein)
            {
                if (Char.IsDigit(c))
                {
                    digits += 1;
                }
                else if (Char.IsLetter(c))
                {
                    letters += 1;
                }
                else if (c != '-')
                {
                    unknowns += 1;
                }
            }

            // Foreign UK: uncertain on ein rules here
            if (isForeignEntity)
            {
                // Foreign payers always fail with an informational message, whatever the ID holds.
                ein_check = false;
                message = "App message : Foreign Payer"; 
            }
            else if (isCanadaEIN)
            {
                //
                // There are discrepancies on the site. Sometimes specifications are that Canada EIN can contain total of 15 characters,
                // at other times 10 characters plus '-'.
                //
                if (((digits + letters) == 15) && (unknowns == 0))
                {
                    // check format
                    // 9 digits folllowed by 2 uppercase letters followed by 4 digits
                    // this is the check required by Aatrix (the rules state that the character at 9 & 10
                    // should be letters, but there is no specified rule)
                    if (Char.IsDigit(ein[0]) && Char.IsDigit(ein[1]) && Char.IsDigit(ein[2]) && Char.IsDigit(ein[3])
                        && Char.IsDigit(ein[4]) && Char.IsDigit(ein[5]) && Char.IsDigit(ein[6]) && Char.IsDigit(ein[7])
                        && Char.IsDigit(ein[8]) && Char.IsLetter(ein[9]) && Char.IsLetter(ein[10]) && Char.IsDigit(ein[11])
                        && Char.IsDigit(ein[12]) && Char.IsDigit(ein[13]) && Char.IsDigit(ein[14]))
                    {
                        // correct format
                        ein_check = true;
                    }
                    else
                    {
                        // incorrect format
                        message = Properties.Resources.IDS_CANADA_FEIN;
                        // The positional test reads ein[0..14] directly, so any hyphen present
                        // makes it fail even though the count allowed it; "123456789RT0001"
                        // passes, "123456789-RT0001" does not.
                        ein_check = false;
                    }
                }
                else
                {
                    // incorrect format
                    message = Properties.Resources.IDS_CANADA_FEIN;
                    ein_check = false;
                }
            }
            else
            {
                // Exactly nine digits with hyphens anywhere: "12-3456789" and "123456789" both
                // pass, "12-345678" fails.
                if ((digits == 9) && (letters == 0) && (unknowns == 0))
                {
                    // correct format
                    ein_check = true;
                }
                else
                {
                    // incorrect format
                    message = Properties.Resources.IDS_US_FEIN;
                    ein_check = false;
                }
            }
            return ein_check;
        }
        #endregion Public Functions
    }
}
