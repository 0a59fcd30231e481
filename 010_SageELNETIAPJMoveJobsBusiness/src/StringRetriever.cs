/*
 * Maps ResourceName values to texts from the project's Properties.Resource strings and passes that
 * text through a FormattingService before returning it. A caller creates a StringRetriever, which
 * builds its own FormattingService once, and can then call GetString as often as needed. GetString
 * picks the raw text through the private switch and hands the whole result to ReplaceDescriptions.
 * A few entries are built with string.Format, which puts the task name text into placeholders
 * before that pass. The nested ResourceName enum is the key callers pass, so a new text needs both
 * an enum member and a matching case.
 */
using Sage.Business.ELNETIA;

namespace Sage.ELNETIA.PJMoveJobsBusiness
{
    /// <summary>
    /// The only state it keeps is the formatting service. The enum is declared inside the class, so
    /// outside code names it as StringRetriever.ResourceName.
    /// </summary>
    public class StringRetriever
    {
        #region Stuff to get the resource string and work through the FormattingService

        /// <summary>
        /// The constructor creates this once for each StringRetriever, and every GetString call on
        /// that instance reuses it. Nothing in this class assigns it again.
        /// </summary>
        private FormattingService _fs;

        /// <summary>
        /// The FormattingService is built up front, so GetString can use it straight away. Any
        /// exception from the FormattingService constructor is thrown when the StringRetriever is
        /// created, not on the first lookup.
        /// </summary>
        public StringRetriever()
        {
            _fs = new FormattingService();
        }

        /// <summary>
        /// Public entry point that returns the text for resName after formatting. The two steps run
        /// in a fixed order: first the raw text is chosen, and for a few keys filled in with
        /// string.Format; only then does ReplaceDescriptions receive it. Anything string.Format
        /// inserts is therefore part of what ReplaceDescriptions works on. For example,
        /// BackupRecommendation gets the task name placed into its placeholder, and the service
        /// receives the combined string.
        /// </summary>
        public string GetString(ResourceName resName)
        {
            // When resName has no case in the switch, the service is handed string.Empty rather
            // than null, and GetString returns whatever the service gives back for that empty
            // input.
            return _fs.ReplaceDescriptions(_RetrieveResourceString(resName));
        }

        //Add new resources here and to the enum below.
        private string _RetrieveResourceString(ResourceName resName)
        {
            // Because rv starts as string.Empty, the default branch returns an empty string
            // instead of null. This covers any value with no case, such as an integer cast to
            // ResourceName outside the declared range 0 to 97.
            string rv = string.Empty;

            // The switch matches on enum members, not on their position, so the cases here need
            // not follow the enum's order. The cases are grouped by the page segment in the
            // resource names. Each case assigns rv once and breaks, which leaves a single return
            // at the end.
            switch (resName)
            {
                // Three other entries embed the task name: BackupRecommendation,
                // AllUsersOutRecommendation and Error_ReminderQuestionsMustBeYes. Each reads
                // PJMoveJobs_General_TaskName directly instead of going through GetString for
                // TaskName. The inserted copy is therefore not formatted on its own; it only
                // passes through ReplaceDescriptions as part of the combined string.
                case ResourceName.TaskName:
                    rv = Properties.Resource.PJMoveJobs_General_TaskName;
                    break;
                case ResourceName.Error_CannotMoveDeletedJob:
                    rv = Properties.Resource.PJMoveJobs_General_CannotMoveDeletedJob;
                    break;
                // The warning page texts come in question and recommendation pairs for processing,
                // backup and all users out. Each half is its own key, so a caller that shows both
                // makes two GetString calls.
                case ResourceName.WarningPageDescription:
                    rv = Properties.Resource.PJMoveJobs_WarningPage_DESCRIPTION;
                    break;
                case ResourceName.ProcessingQuestion:
                    rv = Properties.Resource.PJMoveJobs_WarningPage_REMINDER_ProcessingQuestion;
                    break;
                case ResourceName.ProcessingRecommendation:
                    rv = Properties.Resource.PJMoveJobs_WarningPage_REMINDER_ProcessingRecommendation;
                    break;
                case ResourceName.BackupQuestion:
                    rv = Properties.Resource.PJMoveJobs_WarningPage_REMINDER_BackupQuestion;
                    break;
                case ResourceName.BackupRecommendation:
                    // string.Format puts the task name text into placeholder {0}. If the resource
                    // text uses an index above 0, string.Format throws a FormatException. Nothing
                    // here catches it, so it propagates out of GetString.
                    rv = string.Format(Properties.Resource.PJMoveJobs_WarningPage_REMINDER_BackupRecommendation,
                        Properties.Resource.PJMoveJobs_General_TaskName);
                    break;
                case ResourceName.AllUsersOutQuestion:
                    rv = Properties.Resource.PJMoveJobs_WarningPage_REMINDER_AllUsersOutQuestion;
                    break;
                case ResourceName.AllUsersOutRecommendation:
                    // The task name is passed twice here, so the resource text may use both {0}
                    // and {1}, and both receive the same task name. An index of 2 or more in the
                    // text would throw a FormatException.
                    rv = string.Format(Properties.Resource.PJMoveJobs_WarningPage_REMINDER_AllUsersOutRecommendation,
                        Properties.Resource.PJMoveJobs_General_TaskName, Properties.Resource.PJMoveJobs_General_TaskName);
                    break;
                // This follows the same pattern as the backup recommendation: a single argument,
                // the task name, for {0}. The dialog title in the next case is a plain lookup with
                // no formatting.
                case ResourceName.Error_ReminderQuestionsMustBeYes:
                    rv =
                        string.Format(Properties.Resource.PJMoveJobs_WarningPage_ERROR_AllReminderQuestionsMustBeYes,
                            Properties.Resource.PJMoveJobs_General_TaskName);
                    break;
                case ResourceName.Error_ReminderQuestionsMustBeYes_DialogTitle:
                    rv =
                        Properties.Resource.PJMoveJobs_WarningPage_ERROR_AllReminderQuestionsMustBeYes_MessageBoxTitle;
                    break;

                // The select destination page texts start here. Most errors on this page have a
                // message key and a matching title key, for example Error_CannotCreateFolder and
                // Error_CannotCreateFolder_MsgBoxTitle. The two are fetched by separate calls, and
                // nothing in this method ties them together.
                case ResourceName.SelectDestinationDescription:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_DESCRIPTION;
                    break;
                case ResourceName.Label_Examples:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_LABEL_Examples;
                    break;
                case ResourceName.Label_ExamplePhrase1:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_LABEL_ExamplePhrase1;
                    break;
                case ResourceName.Label_ExamplePhrase2:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_LABEL_ExamplePhrase2;
                    break;
                case ResourceName.Label_Note:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_LABEL_Note;
                    break;
                case ResourceName.Label_NotePhrase:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_LABEL_NotePhrase;
                    break;
                // Each message and title case in this run returns the resource as it stands, apart
                // from the later ReplaceDescriptions pass. None of them call string.Format, so any
                // braces in these texts are not touched by this method.
                case ResourceName.Error_AccessToPathDenied:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_AccessToPathDenied;
                    break;
                case ResourceName.Error_AccessToPathDenied_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_AccessToPathDenied_MessageBoxTitle;
                    break;
                case ResourceName.Error_CannotCreateFolder:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_CannotCreateFolder;
                    break;
                case ResourceName.Error_CannotCreateFolder_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_CannotCreateFolder_MessageBoxTitle;
                    break;
                case ResourceName.Error_DestinationSameAsSource:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_DestinationMustBeDifferentFromSource;
                    break;
                case ResourceName.Error_DestinationSameAsSource_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_DestinationMustBeDifferentFromSource_MessageBoxTitle;
                    break;
                case ResourceName.Error_DestinationMustBeNamedFolder:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_DestinationMustBeNamedFolder;
                    break;
                case ResourceName.Error_DestinationMustBeNamedFolder_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_DestinationMustBeNamedFolder_MessageBoxTitle;
                    break;
                case ResourceName.Error_FolderDoesNotExist:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FolderNameDoesNotExist;
                    break;
                case ResourceName.Error_FolderDoesNotExist_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FolderNameDoesNotExist_MessageBoxTitle;
                    break;
                case ResourceName.Error_InvalidFolder:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_InvalidFolderName;
                    break;
                case ResourceName.Error_InvalidFolder_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_InvalidFolderName_MessageBoxTitle;
                    break;
                case ResourceName.Error_SupplyDestinationFolder:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_SupplyDestinationFolderName;
                    break;
                case ResourceName.Error_SupplyDestinationFolder_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_SupplyDestinationFolderName_MessageBoxTitle;
                    break;
                case ResourceName.Error_LocationsSameType:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_LocationsSameType;
                    break;
                case ResourceName.Error_LocationsSameType_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_LocationsSameType_MessageBoxTitle;
                    break;
                case ResourceName.Error_SectionsDifferent:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_SectionsDifferent;
                    break;
                case ResourceName.Error_SectionsDifferent_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_SectionsDifferent_MessageBoxTitle;
                    break;
                // The FRAGMENT keys return short pieces rather than whole messages. This method
                // never joins them, so any sentence built from them is put together by the code
                // that calls GetString. By then each piece has already been through
                // ReplaceDescriptions on its own.
                case ResourceName.ERROR_FRAGMENT_JobAndContactSections:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_JobAndContactSections;
                    break;
                case ResourceName.ERROR_FRAGMENT_JobSections:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_JobSections;
                    break;
                case ResourceName.ERROR_FRAGMENT_AnArchive:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_AnArchive;
                    break;
                case ResourceName.ERROR_FRAGMENT_ACurrent:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_ACurrent;
                    break;
                case ResourceName.ERROR_FRAGMENT_Archive:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_Archive;
                    break;
                case ResourceName.ERROR_FRAGMENT_Current:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_Current;
                    break;
                case ResourceName.ERROR_FRAGMENT_From:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_From;
                    break;
                case ResourceName.ERROR_FRAGMENT_To:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_To;
                    break;
                case ResourceName.ERROR_FRAGMENT_Source:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_Source;
                    break;
                case ResourceName.ERROR_FRAGMENT_SourceFolder:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_SourceFolder;
                    break;
                case ResourceName.ERROR_FRAGMENT_DestFolder:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_DestFolder;
                    break;
                case ResourceName.ERROR_FRAGMENT_SourceAndDestFolders:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_SourceAndDestFolders;
                    break;
                case ResourceName.ERROR_FRAGMENT_Destination:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_FRAGMENT_Destination;
                    break;
                // Error_AlternateFilePaths and its title come after ERROR_FRAGMENT_Destination
                // here but before ERROR_FRAGMENT_To in the enum. Matching is by member, so this
                // difference does not change which text is returned.
                case ResourceName.Error_AlternateFilePaths:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_Error_AlternateFilePaths;
                    break;
                case ResourceName.Error_AlternateFilePaths_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_Error_AlternateFilePaths_MsgBoxTitle;
                    break;
                case ResourceName.Error_DataAccessibility_MsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_DataAccessibility_MessageBoxTitle;
                    break;
                case ResourceName.ERROR_DestinationFolderException_MessageBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage__ERROR_DestinationFolderException_MessageBoxTitle;
                    break;
                case ResourceName.ERROR_DestinationFolderException:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_DestinationFolderException;
                    break;
                // Log message keys, such as this one, the preprocessing one and the move
                // validation one, go through the same path as on-screen text. They are therefore
                // also passed through ReplaceDescriptions before the caller gets them.
                case ResourceName.ERROR_Destination_LogMessage:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_LogMessage;
                    break;
                // For the custom fields, custom logs and NoPervasive pairs, the order of the
                // message and title cases here is the reverse of their order in the enum. As with
                // every case, only the member matters, not its position.
                case ResourceName.ERROR_Destination_IncompatibleCustomFields:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_IncompatibleCustomFields;
                    break;
                case ResourceName.ERROR_Destination_IncompatibleCustomFields_MessageBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_IncompatibleCustomFields_MessageBoxTitle;
                    break;
                case ResourceName.ERROR_Destination_IncompatibleCustomLogs_MessageBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_IncompatibleCustomLogs_MessageBoxTitle;
                    break;
                case ResourceName.ERROR_Destination_IncompatibleCustomLogs:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_IncompatibleCustomLogs;
                    break;
                case ResourceName.ERROR_Destination_NoPervasive_MessageBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_NoPervasive_MessageBoxTitle;
                    break;
                case ResourceName.ERROR_Destination_NoPervasive:
                    rv = Properties.Resource.PJMoveJobs_SelectDestinationPage_ERROR_NoPervasive;
                    break;

                // These are three alternative descriptions for the control file info page. This
                // method does not decide which one applies; it returns the one whose key the
                // caller passes.
                case ResourceName.ControlFileInfoPageDescriptionHaveTS_CTLInArchive:
                    rv = Properties.Resource.PJMoveJobs_ControlFileInfoPage_DESCRIPTION_TS_CTL_In_Archive;
                    break;
                case ResourceName.ControlFileInfoPageDescriptionHaveTS_CTLInCurrent:
                    rv = Properties.Resource.PJMoveJobs_ControlFileInfoPage_DESCRIPTION_TS_CTL_In_Current;
                    break;
                case ResourceName.ControlFileInfoPageDescriptionNoTS_CTL:
                    rv = Properties.Resource.PJMoveJobs_ControlFileInfoPage_DESCRIPTION_NO_TS_CTL;
                    break;

                // The ABWillBeReplaced warning and its title use the same split into message key
                // and title key as the error pairs above.
                case ResourceName.ControlFileInfoPageABWillBeReplaced:
                    rv = Properties.Resource.PJMoveJobs_ControlFileInfoPage_WARNING_ABWillBeReplaced;
                    break;
                case ResourceName.ControlFileInfoPageABWillBeReplaced_MsgTitle:
                    rv = Properties.Resource.PJMoveJobs_ControlFileInfoPage_WARNING_ABWillBeReplaced_MessageTitle;
                    break;

                // The title key for this pair reads a resource named only ERROR_MessageBoxTitle,
                // unlike the title resources named after a specific error elsewhere in the switch.
                case ResourceName.Error_NoJobsSelected:
                    rv = Properties.Resource.PJMoveJobs_JobSelectionPage_ERROR_NoJobsSelected;
                    break;
                case ResourceName.Error_NoJobsSelectedMsgBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_JobSelectionPage_ERROR_MessageBoxTitle;
                    break;
                case ResourceName.Error_NoJobsInDataSet:
                    rv = Properties.Resource.PJMoveJobs_JobSelectionPage_ERROR_NoJobsInDataSet;
                    break;
                case ResourceName.JobSelectionWaitProgressText:
                    rv = Properties.Resource.PJMoveJobs_JobSelectionPage_WAIT_PROGRESS_TEXT;
                    break;
                case ResourceName.JobSelectionPageDescription:
                    rv = Properties.Resource.PJMoveJobs_JobSelectionPage_DESCRIPTION;
                    break;
                // The job table header and status texts are plain lookups. The three Status keys
                // are separate values, so a caller that turns a job's status into text must choose
                // StatusClosed, StatusUnstarted or StatusInProgress itself.
                case ResourceName.HeaderMove:
                    rv = Properties.Resource.PJMoveJobs_JobTable_HEADER_MOVE;
                    break;
                case ResourceName.HeaderJobNumber:
                    rv = Properties.Resource.PJMoveJobs_JobTable_HEADER_JOBNUMBER;
                    break;
                case ResourceName.HeaderDescription:
                    rv = Properties.Resource.PJMoveJobs_JobTable_HEADER_DESCRIPTION;
                    break;
                case ResourceName.HeaderStatus:
                    rv = Properties.Resource.PJMoveJobs_JobTable_HEADER_STATUS;
                    break;
                case ResourceName.HeaderType:
                    rv = Properties.Resource.PJMoveJobs_JobTable_HEADER_TYPE;
                    break;
                case ResourceName.HeaderStartDate:
                    rv = Properties.Resource.PJMoveJobs_JobTable_HEADER_STARTDATE;
                    break;
                case ResourceName.HeaderCompletionDate:
                    rv = Properties.Resource.PJMoveJobs_JobTable_HEADER_COMPLETIONDATE;
                    break;
                case ResourceName.StatusClosed:
                    rv = Properties.Resource.PJMoveJobs_JobTable_STATUS_CLOSED;
                    break;
                case ResourceName.StatusUnstarted:
                    rv = Properties.Resource.PJMoveJobs_JobTable_STATUS_UNSTARTED;
                    break;
                case ResourceName.StatusInProgress:
                    rv = Properties.Resource.PJMoveJobs_JobTable_STATUS_INPROGRESS;
                    break;
                // The post move instruction title and message come from the review page resources.
                // Info_Journal_PostMoveInstruction_Message, near the end, reads a separate journal
                // resource, so the two messages can differ.
                case ResourceName.Info_PostMoveInstruction_Title:
                    rv = Properties.Resource.PJMoveJobs_ReviewPage_POST_MOVE_INSTRUCTION_TITLE;
                    break;
                case ResourceName.Info_PostMoveInstruction_Message:
                    rv = Properties.Resource.PJMoveJobs_ReviewPage_POST_MOVE_INSTRUCTION_MESSAGE;
                    break;

                case ResourceName.PreprocessingPageDescription:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_DESCRIPTION;
                    break;

                // The three wait progress lines are separate keys fetched one at a time; this
                // method does not join them into a single block of text.
                case ResourceName.PreprocessingWaitProgressTextLine1:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_WAIT_PROGRESS_TEXT_LINE1;
                    break;
                case ResourceName.PreprocessingWaitProgressTextLine2:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_WAIT_PROGRESS_TEXT_LINE2;
                    break;
                case ResourceName.PreprocessingWaitProgressTextLine3:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_WAIT_PROGRESS_TEXT_LINE3;
                    break;
                // The generic preprocessing error and the ClickCancel fragments below are separate
                // strings. As with the destination fragments, any combining of them is left to the
                // caller.
                case ResourceName.PreprocessingErrorGeneric:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_Generic;
                    break;
                case ResourceName.PreprocessingErrorGeneric_MsgTitle:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_GenericMessageTitle;
                    break;
                case ResourceName.Preprocessing_ERROR_FRAGMENT_ClickCancel:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_FRAGMENT_ClickCancel;
                    break;
                case ResourceName.Preprocessing_ERROR_FRAGMENT_ClickCancel_MoveLater:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_FRAGMENT_ClickCancel_MoveLater;
                    break;
                case ResourceName.Preprocessing_ERROR_FRAGMENT_ClickCancel_CompleteTask:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_FRAGMENT_ClickCancel_CompleteTask;
                    break;
                case ResourceName.ERROR_Preprocessing_LogMessage:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_LogMessage;
                    break;
                // Custom field and custom log errors exist twice: once under the select
                // destination page resources and once under the preprocessing page resources.
                // These cases read the preprocessing ones, so editing one resource leaves the
                // other unchanged.
                case ResourceName.Preprocessing_ERROR_CustomFields_MessageBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_CustomFields_MessageBoxTitle;
                    break;
                case ResourceName.Preprocessing_ERROR_CustomFields:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_CustomFields;
                    break;
                case ResourceName.Preprocessing_ERROR_CustomLogs_MessageBoxTitle:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_CustomLogs_MessageBoxTitle;
                    break;
                case ResourceName.Preprocessing_ERROR_CustomLogs:
                    rv = Properties.Resource.PJMoveJobs_PreprocessingPage_ERROR_CustomLogs;
                    break;

                // This is the only move page entry in the switch, a log message for job
                // validation, returned like every other text.
                case ResourceName.Move_ERROR_JobValidation_LogMessage:
                    rv = Properties.Resource.PJMoveJobs_MovePage_ERROR_JobValidation_LogMessage;
                    break;

                // This is the last named case. An enum member added without a case falls through
                // to default, and GetString then returns the formatting pass applied to an empty
                // string.
                case ResourceName.Info_Journal_PostMoveInstruction_Message:
                    rv = Properties.Resource.PJMoveJobs_Journal_POST_MOVE_INSTRUCTION_MESSAGE;
                    break;
                // Nothing is done here because rv already holds string.Empty. The break keeps
                // control flowing to the single return below.
                default:
                    break;
            }

            // rv now holds one of three things: a looked-up resource, a string.Format result built
            // from resources, or string.Empty.
            return rv;
        }

     /// <summary>
     /// These are the keys accepted by GetString. No explicit values are given, so the members are
     /// numbered by position from 0: TaskName is 0, ERROR_FRAGMENT_To is 48 and
     /// Info_Journal_PostMoveInstruction_Message is 97, giving 98 members. Inserting a member in
     /// the middle renumbers every member after it. That only matters where the numeric value
     /// itself is stored or cast.
     /// </summary>
     public enum ResourceName
        {
            /// <summary>
            /// Because it is the first member with value 0, TaskName is also default(ResourceName).
            /// An uninitialised ResourceName field would therefore fetch the task name rather than
            /// an empty string.
            /// </summary>
            TaskName,
            Error_CannotMoveDeletedJob,
            WarningPageDescription,
            ProcessingQuestion,
            ProcessingRecommendation,
            BackupQuestion,
            BackupRecommendation,
            AllUsersOutQuestion,
            AllUsersOutRecommendation,
            Error_ReminderQuestionsMustBeYes,
            Error_ReminderQuestionsMustBeYes_DialogTitle,
            SelectDestinationDescription,
            Label_Examples,
            Label_ExamplePhrase1,
            Label_ExamplePhrase2,
            Label_Note,
            Label_NotePhrase,
            Error_AccessToPathDenied,
            Error_AccessToPathDenied_MsgBoxTitle,
            Error_CannotCreateFolder,
            Error_CannotCreateFolder_MsgBoxTitle,
            Error_DestinationSameAsSource,
            Error_DestinationSameAsSource_MsgBoxTitle,
            Error_DestinationMustBeNamedFolder,
            Error_DestinationMustBeNamedFolder_MsgBoxTitle,
            Error_FolderDoesNotExist,
            Error_FolderDoesNotExist_MsgBoxTitle,
            Error_InvalidFolder,
            Error_InvalidFolder_MsgBoxTitle,
            Error_SupplyDestinationFolder,
            Error_SupplyDestinationFolder_MsgBoxTitle,
            Error_LocationsSameType,
            Error_LocationsSameType_MsgBoxTitle,
            Error_SectionsDifferent,
            Error_SectionsDifferent_MsgBoxTitle,
            ERROR_FRAGMENT_JobAndContactSections,
            ERROR_FRAGMENT_JobSections,
            ERROR_FRAGMENT_AnArchive,
            ERROR_FRAGMENT_ACurrent,
            ERROR_FRAGMENT_Archive,
            ERROR_FRAGMENT_Current,
            ERROR_FRAGMENT_From,
            ERROR_FRAGMENT_Source,
            ERROR_FRAGMENT_SourceFolder,
            ERROR_FRAGMENT_DestFolder,
            ERROR_FRAGMENT_SourceAndDestFolders,
            Error_AlternateFilePaths,
            Error_AlternateFilePaths_MsgBoxTitle,
            ERROR_FRAGMENT_To,
            ERROR_FRAGMENT_Destination,
            Error_DataAccessibility_MsgBoxTitle,
            ERROR_DestinationFolderException_MessageBoxTitle,
            ERROR_DestinationFolderException,
            ERROR_Destination_LogMessage,
            ERROR_Destination_IncompatibleCustomFields_MessageBoxTitle,
            ERROR_Destination_IncompatibleCustomFields,
            ERROR_Destination_IncompatibleCustomLogs,
            ERROR_Destination_IncompatibleCustomLogs_MessageBoxTitle,
            ERROR_Destination_NoPervasive,
            ERROR_Destination_NoPervasive_MessageBoxTitle,
            ControlFileInfoPageDescriptionHaveTS_CTLInArchive,
            ControlFileInfoPageDescriptionHaveTS_CTLInCurrent,
            ControlFileInfoPageDescriptionNoTS_CTL,
            ControlFileInfoPageABWillBeReplaced,
            ControlFileInfoPageABWillBeReplaced_MsgTitle,
            Error_NoJobsSelected,
            Error_NoJobsSelectedMsgBoxTitle,
            Error_NoJobsInDataSet,
            JobSelectionWaitProgressText,
            JobSelectionPageDescription,
            HeaderMove,
            HeaderJobNumber,
            HeaderDescription,
            HeaderStatus,
            HeaderType,
            HeaderStartDate,
            HeaderCompletionDate,
            StatusClosed,
            StatusUnstarted,
            StatusInProgress,
            Info_PostMoveInstruction_Title,
            Info_PostMoveInstruction_Message,
            PreprocessingPageDescription,
            PreprocessingWaitProgressTextLine1,
            PreprocessingWaitProgressTextLine2,
            PreprocessingWaitProgressTextLine3,
            PreprocessingErrorGeneric,
            PreprocessingErrorGeneric_MsgTitle,
            Preprocessing_ERROR_FRAGMENT_ClickCancel,
            Preprocessing_ERROR_FRAGMENT_ClickCancel_MoveLater,
            Preprocessing_ERROR_FRAGMENT_ClickCancel_CompleteTask,
            ERROR_Preprocessing_LogMessage,
            Preprocessing_ERROR_CustomFields_MessageBoxTitle,
            Preprocessing_ERROR_CustomFields,
            Preprocessing_ERROR_CustomLogs_MessageBoxTitle,
            Preprocessing_ERROR_CustomLogs,
            Move_ERROR_JobValidation_LogMessage,
            /// <summary>
            /// C# allows the trailing comma after the last member, which lets a new member be
            /// appended without editing this line.
            /// </summary>
            Info_Journal_PostMoveInstruction_Message,
        }
        #endregion
    }
}
