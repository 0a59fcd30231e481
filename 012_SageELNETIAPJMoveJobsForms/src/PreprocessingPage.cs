/*
 * Wizard page that runs Utilities.PrepareDestinationFolder when the user presses Next. It moves on
 * only if that call returns without an exception. For each handled exception type, it writes its
 * own message to an on-page label and keeps the wizard on this page. Only the generic
 * preprocessing failure is also logged. Exceptions of other types are not caught here.
 */
using System;
using System.Windows.Forms;
using Sage.ELNETIA.PJMoveJobsBusiness;
using Sage.Logging;
using Sage.Windows.Forms;

namespace Sage.ELNETIA.PJMoveJobsForms
{
    /// <summary>
    /// Wizard page that prepares the destination folder for the move (control file, Address Book and project
    /// files, file locks, custom fields and logs) when the user goes on, and shows on the page why it could not.
    /// </summary>
    public class PreprocessingPage : UIElementsBase
    {
        /// <summary>
        /// Holds the reason from the last failed attempt; a successful attempt clears it.
        /// </summary>
        private readonly Label _errorLabel = new Label();

        /// <summary>
        /// Creates the page over the task's working set.
        /// </summary>
        public PreprocessingPage(object workingSet)
            : base(workingSet)
        {
            StringRetriever sr = new StringRetriever();
            Description = sr.GetString(StringRetriever.ResourceName.PreprocessingPageDescription);
            Controls.Add(new Label { Text = sr.GetString(StringRetriever.ResourceName.PreprocessingWaitProgressTextLine1), Left = 12, Top = 12, Width = 560 });
            Controls.Add(new Label { Text = sr.GetString(StringRetriever.ResourceName.PreprocessingWaitProgressTextLine2), Left = 12, Top = 36, Width = 560 });
            Controls.Add(new Label { Text = sr.GetString(StringRetriever.ResourceName.PreprocessingWaitProgressTextLine3), Left = 12, Top = 60, Width = 560 });
            _errorLabel.Name = "ErrorText";
            // Sized for several lines, because every error text joins a title and a body with line
            // breaks.
            _errorLabel.SetBounds(12, 96, 560, 160);
            Controls.Add(_errorLabel);
        }

        /// <summary>
        /// Prepares the destination folder; stays on the page with the reason when it cannot.
        /// </summary>
        public override bool OnElementDeactivate(ElementDeactivationDirection eDirection)
        {
            // Back and other directions skip preparation entirely.
            if (eDirection != ElementDeactivationDirection.edirNext)
            {
                return base.OnElementDeactivate(eDirection);
            }

            StringRetriever sr = new StringRetriever();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Runs on each Next, so after a failure the user can retry by pressing Next again.
                Utilities.PrepareDestinationFolder(WorkingSetReference());
                _errorLabel.Text = string.Empty;
                // The finally block still runs before this value is returned, so the cursor is
                // reset on success too.
                return base.OnElementDeactivate(eDirection);
            }
            catch (MoveJobsPJFilesAccessibilityException ex)
            {
                // The title and the extra hint come from the exception's Data entries. A missing
                // key yields null, which concatenates as an empty string.
                _errorLabel.Text = ex.Data["ErrorTitle"] + Environment.NewLine + ex.Message + Environment.NewLine + ex.Data["PreProcessingPageAddition"];
            }
            catch (MoveJobsCustomFieldsException)
            {
                _errorLabel.Text = sr.GetString(StringRetriever.ResourceName.Preprocessing_ERROR_CustomFields_MessageBoxTitle) + Environment.NewLine
                    + sr.GetString(StringRetriever.ResourceName.Preprocessing_ERROR_CustomFields);
            }
            catch (MoveJobsCustomLogsException)
            {
                _errorLabel.Text = sr.GetString(StringRetriever.ResourceName.Preprocessing_ERROR_CustomLogs_MessageBoxTitle) + Environment.NewLine
                    + sr.GetString(StringRetriever.ResourceName.Preprocessing_ERROR_CustomLogs);
            }
            catch (MoveJobsPreprocessingException ex)
            {
                // Only this case writes a log entry, with the full exception text in Details.
                new LogEntry
                {
                    LogType = LogType.Runtime,
                    Severity = LogSeverity.Error,
                    Task = sr.GetString(StringRetriever.ResourceName.TaskName),
                    Message = sr.GetString(StringRetriever.ResourceName.ERROR_Preprocessing_LogMessage),
                    Details = ex.ToString()
                }.Create();
                // The generic message ends by telling the user to click Cancel and complete the
                // task.
                _errorLabel.Text = sr.GetString(StringRetriever.ResourceName.PreprocessingErrorGeneric_MsgTitle) + Environment.NewLine
                    + sr.GetString(StringRetriever.ResourceName.PreprocessingErrorGeneric) + Environment.NewLine
                    + sr.GetString(StringRetriever.ResourceName.Preprocessing_ERROR_FRAGMENT_ClickCancel_CompleteTask);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // Reached only after a handled exception, so the wizard stays on this page with the
            // reason shown.
            return false;
        }
    }
}
