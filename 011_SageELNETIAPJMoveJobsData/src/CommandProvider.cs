/*
 * Maps symbolic command names to the command text the data layer runs. Most names become a "call
 * assembly;type;procedure" string naming a stored procedure in a shared assembly, and some become
 * literal SELECT or DELETE statements; bracketed tokens such as [!Double:@jobID] mark typed
 * parameters the caller must bind. Command is the public entry point: it passes plain names
 * straight to SwitchOnCommandName and rewrites names ending in _DELETE_BY_n into a DELETE that
 * matches n String values. Table names for the twenty job custom log groups come from
 * GetCustomLogTableName. It fills a static column-to-table dictionary from the company database on
 * first use and keeps it until EraseCustomLogTableNamesDictionary empties it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Sage.Configuration;
using Sage.Data.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;


namespace Sage.ELNETIA.PJMoveJobsData

{
    /// <summary>
    /// Implementation of 
    /// <see cref="Sage.Data.AOF.IDbCommands"/>
    /// for the PJMoveJobs Data project.
    /// </summary>
        public class CommandProvider : IDbCommands

    {
        /// <summary>
        /// Needs no per-instance setup; the only changing state is the static custom log
        /// dictionary, so every instance sees the same table mapping.
        /// </summary>
        public CommandProvider()
        { 
        }

        /// <summary>
        /// Assembly part of each "call" string. It is resolved from its tsPath form on every read,
        /// so each case that formats a call does one resolution.
        /// </summary>
        private string DefaultAssembly
        {
            get { return PathRegistrar.ResolveUrl(_defaultAssembly); }
        }

        /// <summary>
        /// Type part of the call syntax, placed between the assembly and the procedure name to give
        /// "call assembly;type;procedure".
        /// </summary>
        private string DefaultType
        {
            get { return _defaultType; }
        }

        /// <summary>
        /// Accessor over the static backing dictionary, so a mapping loaded through one instance is
        /// reused by all others.
        /// </summary>
        private static Dictionary<string, string> CustomLogTableNames
        {
            get
            {
                return _customLogTableNameCollection;
            }
        }  
        /// <summary>
        /// Relative tsPath reference to the assembly that holds the stored procedures named in the
        /// call strings; it is only read through DefaultAssembly.
        /// </summary>
        private readonly string _defaultAssembly = "tsPath://Shared/Sage.ELNETIA.PJMoveJobsStoredProcedures.dll";
        /// <summary>
        /// Fully qualified name of the type inside that assembly that every "call" string targets.
        /// </summary>
        private readonly string _defaultType = "Sage.ELNETIA.PJMoveJobsData.StoredProcedures";
        /// <summary>
        /// Keys are the job column names L1JID to L20JID, and values are the PJL_LOG_ table found
        /// to contain that column. An empty dictionary means "not loaded", and
        /// GetCustomLogTableName queries the database whenever it finds it empty.
        /// </summary>
        private static Dictionary<string, string> _customLogTableNameCollection =
            new Dictionary<string, string>();

        /// <summary>
        /// Forces the custom log table names to be read again. The next custom log command after
        /// this call triggers a fresh database scan.
        /// </summary>
        public static void EraseCustomLogTableNamesDictionary()
        {
            // Clearing keeps the same dictionary instance, and Count dropping to zero is exactly
            // the condition that makes GetCustomLogTableName reload.
            CustomLogTableNames.Clear();
        }

        /// <summary>
        /// Gets the name and parameters of a command.
        /// </summary>
        /// <param name="commandName">The name of the command to retrieve.</param>
        /// <remarks>
        /// Command syntax in methods follows the same format for each representation.
        /// </remarks>
        /// <returns>Returns the specified command as a string.</returns>
        public string Command(string commandName)
        {
            // Returned as is when SwitchOnCommandName knows no such name, so callers get an empty
            // command rather than an exception.
            string strCommandString = "";
            // Check to see if the commandName string is in the format of a delete command format.
            // This allows for a single switch statement and single point of maintenance, so that all
            // delete commands for a single table are available in the same commandProvider method.
            if (commandName.Contains("_DELETE_BY_"))
            {
                // Collects the rebuilt DELETE text: the prefix of the single-value template up to
                // its WHERE column, then one comparison per requested value.
                StringBuilder sb = new StringBuilder();
                // For "JobContactListForJob_DELETE_BY_2" this yields ["JobContactListForJob",
                // "2"], the base name and the number of values to match.
                string[] command = commandName.Split(new string[] { "_DELETE_BY_" }, StringSplitOptions.None);
                // Looks up the ordinary _DELETE template, keeps the text before its first '=',
                // trims it and splits it on spaces. For "DELETE FROM PJM_MASTER_JOB_CONTACT_LIST
                // WHERE JCLJID = [!Double:@jobID]" the tokens are DELETE, FROM,
                // PJM_MASTER_JOB_CONTACT_LIST, WHERE and JCLJID, so the original Double
                // placeholder is dropped. Templates with double spaces give empty tokens, which
                // the loop below writes back unchanged.
                string[] commandByParts = SwitchOnCommandName(command[0] + "_DELETE").Split(new char[] { '=' })[0].Trim().Split(new char[] { ' ' });
                // The last token is the WHERE column, which relies on each _DELETE template
                // putting one column directly before the '='. Custom log templates such as "Where
                // L1JID=[...]" also work, because the split on '=' leaves L1JID as the last token.
                string sWhereClauseColumnName = commandByParts[commandByParts.Length - 1];

                // Rejoins every token with a trailing space, so the prefix reads as in the
                // template followed by one extra space.
                for (int i = 0; i < commandByParts.Length; i++)
                {
                    sb.Append(commandByParts[i] + " ");
                }

                // Together with the trailing space from the loop this gives "JCLJID  = ", with two
                // spaces before the '='.
                sb.Append(" = ");

                

                    int iNumberofByColumns;
                    // The text after _DELETE_BY_ must be a decimal integer. Int32.Parse throws
                    // FormatException for anything else and OverflowException for values above
                    // Int32.MaxValue, and both propagate to the caller.
                    iNumberofByColumns = Int32.Parse(command[1]);
                    // Numbers placeholders from Column0 upward, so for n values the caller must
                    // bind parameters @Column0 through @Column(n-1).
                    for (int i = 0; i < iNumberofByColumns; i++)
                    {
                        // The first value follows the '=' already written, and each later value
                        // adds an OR comparison on the same column. With n = 2 the result is
                        // "DELETE FROM PJM_MASTER_JOB_CONTACT_LIST WHERE JCLJID  =
                        // [!String:@Column0] OR JCLJID = [!String:@Column1]".
                        if (i > 0)
                        {
                            sb.Append(" OR " + sWhereClauseColumnName + " = ");
                        }
                        // These placeholders are always typed String, even when the single-value
                        // template they replace declared a Double parameter.
                        sb.Append("[!String:@Column" + i + "]");
                    }
                
                strCommandString = sb.ToString();
            }
            else
            {
                // Any name without the _DELETE_BY_ marker, plain _DELETE names included, is looked
                // up exactly as given.
                strCommandString = SwitchOnCommandName(commandName);
            }
            return strCommandString;
        }
        // Added to support the above functionality.
        private string SwitchOnCommandName(string commandName)
        {
            // Stays empty if no case in any of the four switches below matches. The switches run
            // one after another on the same name and each only assigns, so if a name appeared in
            // more than one switch the last match would win.
            string strCommandNameValue = string.Empty;

            // First switch: parameter and metadata procedures, jobs, job contacts, job custom
            // fields, spec sections and task locks.
            switch (commandName)
            {
                #region Parameter Group

                // With the defaults this expands to the resolved assembly path, then
                // ";Sage.ELNETIA.PJMoveJobsData.StoredProcedures;spCreatePJM", after the word
                // "call", with no parameter tokens.
                case "CreatePJM": strCommandNameValue = String.Format(
                    "call {0};{1};spCreatePJM",
                    this.DefaultAssembly, this.DefaultType); break;

                // The Create commands for the six modules PJM, PJD, PJV, PJC, PJL and PJF follow
                // one pattern, and none of them carries a placeholder.
                case "CreatePJD": strCommandNameValue = String.Format(
                     "call {0};{1};spCreatePJD",
                     this.DefaultAssembly, this.DefaultType); break;

                case "CreatePJV": strCommandNameValue = String.Format(
                    "call {0};{1};spCreatePJV",
                    this.DefaultAssembly, this.DefaultType); break;

                case "CreatePJC": strCommandNameValue = String.Format(
                    "call {0};{1};spCreatePJC",
                    this.DefaultAssembly, this.DefaultType); break;

                case "CreatePJL": strCommandNameValue = String.Format(
                    "call {0};{1};spCreatePJL",
                    this.DefaultAssembly, this.DefaultType); break;

                case "CreatePJF": strCommandNameValue = String.Format(
                    "call {0};{1};spCreatePJF",
                    this.DefaultAssembly, this.DefaultType); break;

                // Like the Create commands, this carries no placeholder, so the caller binds
                // nothing.
                case "FileLocations": strCommandNameValue = String.Format(
                    "call {0};{1};spFileLocations",
                    this.DefaultAssembly, this.DefaultType); break;

                // The @code value is declared UInt16, so it is passed as an unsigned 16-bit
                // number, unlike the Double identifiers used by most job queries.
                case "Sections": strCommandNameValue = String.Format(
                    "call {0};{1};spSections [!UInt16:@code]",
                    this.DefaultAssembly, this.DefaultType); break;
                #endregion 

                #region PJM
                #region Job Group

                // Returns every job through spAllJobs; PJ_OneJob narrows the result to a single
                // @jobID.
                case "PJ_Job": strCommandNameValue = String.Format(
                    "call {0};{1};spAllJobs",
                    this.DefaultAssembly, this.DefaultType); break;

                // In most templates here job identifiers are typed Double. FieldReportsForJob and
                // the custom log commands take a String instead.
                case "PJ_OneJob": strCommandNameValue = String.Format(
                    "call {0};{1};spOneJob [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Metadata Group

                // PJM metadata group: settings, processing and key factory procedures, all three
                // without placeholders.
                case "PJM_Settings": strCommandNameValue = String.Format(
                    "call {0};{1};spPJMSettings",
                    this.DefaultAssembly, this.DefaultType); break;

                case "PJM_Processing": strCommandNameValue = String.Format(
                    "call {0};{1};spPJMProcessing",
                    this.DefaultAssembly, this.DefaultType); break;

                case "PJM_KeyFactory": strCommandNameValue = String.Format(
                    "call {0};{1};spPJMKeyFactory",
                    this.DefaultAssembly, this.DefaultType); break;
#endregion
                #region Contact Group

                // The two spaces before the placeholder are kept verbatim in the command text, as
                // in many call strings in this method.
                case "JobContactListForJob": strCommandNameValue = String.Format(
                    "call {0};{1};spContactsForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                // String.Format with no arguments returns a literal without braces unchanged. An
                // unescaped brace added to one of these DELETE literals would make it throw
                // FormatException. This template also drives JobContactListForJob_DELETE_BY_n in
                // Command.
                case "JobContactListForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJM_MASTER_JOB_CONTACT_LIST WHERE JCLJID = [!Double:@jobID]"); break;

                // Unfiltered counterpart of JobContactListForJob, with no job placeholder.
                case "JobContactList": strCommandNameValue = String.Format(
                    "call {0};{1};spAllContacts",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Custom Fields Group

                // Per-job custom field rows are read through a procedure, while the unfiltered
                // JobCustomFields below is a plain SELECT.
                case "JobCustomFieldsForJob": strCommandNameValue = String.Format(
                    "call {0};{1};spJobCustomFieldsForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                // Job custom fields are deleted by JCFID using the same Double @jobID the ForJob
                // query takes.
                case "JobCustomFieldsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJM_MASTER_JOB_CUSTOM_FIELDS WHERE JCFID = [!Double:@jobID]"); break;

                // Plain SELECT text rather than a procedure call; the text goes out as is with no
                // parameters.
                case "JobCustomFields": strCommandNameValue = "Select * from PJM_MASTER_JOB_CUSTOM_FIELDS"; break;

                // The schema of the job custom fields has its own procedure, separate from the
                // data query above.
                case "JobCustomFieldsSchema": strCommandNameValue = String.Format(
                     "call {0};{1};spJobCustomFieldsSchema",
                     this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Spec Sections Group

                // Spec sections follow the ForJob, _DELETE and All pattern shared by most groups
                // in this method.
                case "JobSpecSectionsForJob": strCommandNameValue = String.Format(
                    "call {0};{1};spJobSpecSectionsForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                // Deletes by JSID. As with every _DELETE template, the column before '=' becomes
                // the OR-ed column when Command expands a _DELETE_BY_n form.
                case "JobSpecSectionsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJM_MASTER_JOB_SPEC_SECTION WHERE JSID = [!Double:@jobID]"); break;

                case "JobSpecSections": strCommandNameValue = String.Format(
                    "call {0};{1};spAllJobSpecSections",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region PJ Locks Group

                // Two Byte placeholders appear back to back with no separator, so both @mainID and
                // @subID must fit in 0 to 255.
                case "PJSelectTaskToLock": strCommandNameValue = String.Format(
                      "call {0};{1};spPJTaskToLock  [!Byte:@mainID][!Byte:@subID]",
                      this.DefaultAssembly, this.DefaultType); break;

                // Takes the same main and sub Byte identifiers as the select above, so a caller
                // can pass the same pair to both.
                case "PJLockTask": strCommandNameValue = String.Format(
                     "call {0};{1};spPJLockTask  [!Byte:@mainID][!Byte:@subID]",
                     this.DefaultAssembly, this.DefaultType); break;

                // Unlock carries no placeholder, unlike the select and lock calls that name the
                // task by main and sub identifiers.
                case "PJUnlockTask": strCommandNameValue = String.Format(
                     "call {0};{1};spPJUnlockTask",
                     this.DefaultAssembly, this.DefaultType); break;
            }
                #endregion
                #endregion
                #region PJD
                #region Transmittals Group

            // Second switch: document records, namely transmittals, RFIs, submittals, document
            // contacts, meeting minutes, drawings, change requests, change orders and commitment
            // change orders.
            switch (commandName)
            {
                case "TransmittalsForJob": strCommandNameValue = String.Format(
             "call {0};{1};spTransmittalsForJob  [!Double:@jobID]",
                                  this.DefaultAssembly, this.DefaultType); break;

                // Job-scoped delete on TJOB. TransmittalsForJob_DELETE_BY_3 would become three
                // OR-ed TJOB comparisons with String placeholders @Column0 to @Column2.
                case "TransmittalsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_TRANSMITTAL WHERE TJOB = [!Double:@jobID]"); break;

                // Unfiltered list across all jobs, with no placeholder.
                case "Transmittals": strCommandNameValue = String.Format(
                    "call {0};{1};spAllTransmittals",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region TransmittalItems Group

                // Transmittal items belong to a transmittal rather than a job, so the caller
                // passes @transmittalID.
                case "TransmittalsItemsForTransmittal": strCommandNameValue = String.Format(
                    "call {0};{1};spTransmittalItemsForTransmittal  [!Double:@transmittalID]",
                    this.DefaultAssembly, this.DefaultType); break;

                // Deletes by TIID, the same transmittal identifier the ForTransmittal query takes.
                case "TransmittalsItemsForTransmittal_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_TRANSMITTAL_ITEM WHERE TIID = [!Double:@transmittalID]"); break;

                case "TransmittalItems": strCommandNameValue = String.Format(
                    "call {0};{1};spAllTransmittalItems",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Custom Fields Group

                // Transmittal custom fields are also keyed by @transmittalID, not by job.
                case "TransmittalCustomFieldsForTransmittal": strCommandNameValue = String.Format(
                    "call {0};{1};spTransmittalCustomFieldsForTransmittal  [!Double:@transmittalID]",
                this.DefaultAssembly, this.DefaultType); break;

                case "TransmittalCustomFieldsForTransmittal_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS WHERE TCID = [!Double:@transmittalID]"); break;

                // Plain SELECT over the whole custom field table, the same style as the job, RFI,
                // submittal and meeting minutes custom field lists.
                case "TransmittalCustomFields": strCommandNameValue = "Select * from PJD_DOCUMENT_TRANSMITTAL_CUSTOM_FIELDS"; break;

                case "TransmittalCustomFieldsSchema": strCommandNameValue = String.Format(
                    "call {0};{1};spTransmittalCustomFieldsSchema",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region RFI's Group

                // RFIs follow the transmittal pattern, keyed by job through RJOB in the delete.
                case "RFIsForJob": strCommandNameValue = String.Format(
                    "call {0};{1};spRFIsForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "RFIsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_RFI WHERE RJOB = [!Double:@jobID]"); break;

                case "RFIs": strCommandNameValue = String.Format(
                    "call {0};{1};spAllRFIs",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region RFI Custom Fields Group

                // RFI custom fields are keyed by @RFIID, with the placeholder name written as
                // shown; the caller's parameter must use the same name.
                case "RFICustomFieldsForRFI": strCommandNameValue = String.Format(
                    "call {0};{1};spRFICustomFieldsForRFI  [!Double:@RFIID]",
                    this.DefaultAssembly, this.DefaultType); break;

                // Deletes by RCID with the same @RFIID token as the query above.
                case "RFICustomFieldsForRFI_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_RFI_CUSTOM_FIELDS WHERE RCID = [!Double:@RFIID]"); break;

                case "RFICustomFields": strCommandNameValue = "Select * from PJD_DOCUMENT_RFI_CUSTOM_FIELDS"; break;

                case "RFICustomFieldsSchema": strCommandNameValue = String.Format(
                    "call {0};{1};spRFICustomFieldsSchema",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Submittal Group

                // Submittals per job; their revisions and custom fields hang off @submittalID
                // further down.
                case "SubmittalsForJob": strCommandNameValue = String.Format(
                    "call {0};{1};spSubmittalsForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "SubmittalsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_SUBMITTAL WHERE SJOB = [!Double:@jobID]"); break;

                case "Submittals": strCommandNameValue = String.Format(
                    "call {0};{1};spAllSubmittals",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Submittal Revisions Group

                // Revisions are selected by submittal, and the matching delete uses SRSUBID.
                case "SubmittalRevisionsForSubmittal": strCommandNameValue = String.Format(
                    "call {0};{1};spSubmittalRevisionsForSubmittal  [!Double:@submittalID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "SubmittalRevisionsForSubmittal_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_SUBMITTAL_SBM_REVISION WHERE SRSUBID = [!Double:@submittalID]"); break;

                case "SubmittalRevisions": strCommandNameValue = String.Format(
                    "call {0};{1};spAllSubmittalRevisions",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Submittal Totals By Job Group

                // Totals by job are selected and deleted per @jobID; the delete column is STNUM.
                case "SubmittalTotalsByJobForJob": strCommandNameValue = String.Format(
                    "call {0};{1};spSubmittalTotalsByJobForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                // The table name is followed by two spaces before WHERE. The split in Command
                // turns that into an empty token, which the rebuild loop restores, so STNUM is
                // still the last token.
                case "SubmittalTotalsByJobForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_SUBMITTAL_TOTALS_BY_JOB  WHERE STNUM = [!Double:@jobID]"); break;

                case "SubmittalTotalsByJob": strCommandNameValue = String.Format(
                    "call {0};{1};spAllSubmittalTotalsByJob",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Submittal By Spec Section Group

                // Same per-job shape as the totals group, with the delete keyed on SSTNUM.
                case "SubmittalBySpecSectionForJob": strCommandNameValue = String.Format(
                    "call {0};{1};spSubmittalBySpecSectionForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "SubmittalBySpecSectionForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_SUBMITTAL_BY_SPEC_SECTION  WHERE SSTNUM = [!Double:@jobID]"); break;

                case "SubmittalBySpecSection": strCommandNameValue = String.Format(
                    "call {0};{1};spAllSubmittalBySpecSection",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Submittal Custom Fields Goup

                // Submittal custom fields are keyed by @submittalID; the delete column is SCSUBID.
                case "SubmittalCustomFieldsForSubmittal": strCommandNameValue = String.Format(
                    "call {0};{1};spSubmittalCustomFieldsForSubmittal  [!Double:@submittalID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "SubmittalCustomFieldsForSubmittal_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS WHERE SCSUBID = [!Double:@submittalID]"); break;

                case "SubmittalCustomFields": strCommandNameValue = "Select * from PJD_DOCUMENT_SUBMITTAL_CUSTOM_FIELDS"; break;

                case "SubmittalCustomFieldsSchema": strCommandNameValue = String.Format(
                    "call {0};{1};spSubmittalCustomFieldsSchema",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Document Contact Group

                // Document contacts are per job, and the delete column is DDJOB.
                case "DocumentContactsForJob": strCommandNameValue = String.Format(
               "call {0};{1};spDocumentContactsForJob [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "DocumentContactsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_DOCUMENT_CONTACT WHERE DDJOB = [!Double:@jobID]"); break;

                case "DocumentContacts": strCommandNameValue = String.Format(
                    "call {0};{1};spAllDocumentContacts",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Meeting Minutes Group

                // Meeting minutes are per job; items, attendees, custom fields and most recent
                // minutes below all hang off @meetingMinutesID.
                case "MeetingMinutesForJob": strCommandNameValue = String.Format(
                    "call {0};{1};spMeetingMinutesForJob [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "MeetingMinutesForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_MEETING_MINUTES WHERE MJOB = [!Double:@jobID]"); break;

                case "MeetingMinutes": strCommandNameValue = String.Format(
                    "call {0};{1};spAllMeetingMinutes",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Meeting Minutes Items Group

                // Items are selected per meeting minutes record, and the delete uses MIMID.
                case "MeetingMinutesItemsForMeetingMinutes": strCommandNameValue = String.Format(
                    "call {0};{1};spMeetingMinutesItemsForMeetingMinutes [!Double:@meetingMinutesID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "MeetingMinutesItemsForMeetingMinutes_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_MEETING_MINUTES_ITEM WHERE MIMID = [!Double:@meetingMinutesID]"); break;

                case "MeetingMinutesItems": strCommandNameValue = String.Format(
                    "call {0};{1};spAllMeetingMinutesItems",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Meeting Minutes Attendees Group

                // Attendees per meeting minutes record, deleted by MAID.
                case "MeetingMinutesAttendeesForMeetingMinutes": strCommandNameValue = String.Format(
                "call {0};{1};spMeetingMinutesAttendeesForMeetingMinutes [!Double:@meetingMinutesID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "MeetingMinutesAttendeesForMeetingMinutes_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_MEETING_MINUTES_ATTENDEE WHERE MAID = [!Double:@meetingMinutesID]"); break;

                case "MeetingMinutesAttendees": strCommandNameValue = String.Format(
                    "call {0};{1};spAllMeetingMinutesAttendees",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Meeting Minutes Custom Field Group
                // Custom fields per meeting minutes record, deleted by MCID; the plain SELECT and
                // schema variants follow.
                case "MeetingMinutesCustomFieldsForMeetingMinutes": strCommandNameValue = String.Format(
                           "call {0};{1};spMeetingMinutesCustomFieldsForMeetingMinutes  [!Double:@meetingMinutesID]",
                           this.DefaultAssembly, this.DefaultType); break;

                case "MeetingMinutesCustomFieldsForMeetingMinutes_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS WHERE MCID = [!Double:@meetingMinutesID]"); break;

                case "MeetingMinutesCustomFieldsSchema": strCommandNameValue = String.Format(
                        "call {0};{1};spMeetingMinutesCustomFieldsSchema",
                        this.DefaultAssembly, this.DefaultType); break;

                case "MeetingMinutesCustomFields": strCommandNameValue = "Select * from PJD_DOCUMENT_MEETING_MINUTES_CUSTOM_FIELDS"; break;

                #endregion
                #region Most Recent Meeting Minutes Group

                // Most recent meeting minutes are keyed by @meetingMinutesID, and the delete uses
                // MRMID.
                case "MostRecentMeetingMinutesForMeetingMinutes": strCommandNameValue = String.Format(
                   "call {0};{1};spMostRecentMeetingMinutesForMeetingMinutes [!Double:@meetingMinutesID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "MostRecentMeetingMinutesForMeetingMinutes_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_MOST_RECENT_MEETING_MINUTES WHERE MRMID = [!Double:@meetingMinutesID]"); break;

                case "MostRecentMeetingMinutes": strCommandNameValue = String.Format(
                    "call {0};{1};spAllMostRecentMeetingMinutes",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Drawings Group 

                // Drawings per job, deleted by DRJOB.
                case "DrawingsForJob": strCommandNameValue = String.Format(
                   "call {0};{1};spDrawingsForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "DrawingsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_DRAWING WHERE DRJOB = [!Double:@jobID]"); break;

                case "Drawings": strCommandNameValue = String.Format(
                    "call {0};{1};spAllDrawings",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Change Requests Group

                // Change requests per job. Detail, add-ons and totals below are keyed by
                // @changeRequestID.
                case "ChangeRequestsForJob": strCommandNameValue = String.Format(
                    "call {0};{1};spChangeRequestsForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "ChangeRequestsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_CHANGE_REQUEST WHERE CEJOBID = [!Double:@jobID]"); break;

                case "ChangeRequests": strCommandNameValue = String.Format(
                    "call {0};{1};spAllChangeRequests",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Change Request Detail Group

                case "ChangeRequestDetailForChangeRequest": strCommandNameValue = String.Format(
                    "call {0};{1};spChangeRequestsForChangeRequest  [!Double:@changeRequestID]",
                    this.DefaultAssembly, this.DefaultType); break;

                // Detail rows are deleted by CDCEID using the change request identifier.
                case "ChangeRequestDetailForChangeRequest_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_CHANGE_REQUEST_DETAIL WHERE CDCEID = [!Double:@changeRequestID]"); break;

                case "ChangeRequestDetail": strCommandNameValue = String.Format(
                    "call {0};{1};spAllChangeRequestDetail",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Add Ons Group

                case "AddOnsForChangeRequest": strCommandNameValue = String.Format(
                    "call {0};{1};spAddOnsForChangeRequest  [!Double:@changeRequestID]",
                    this.DefaultAssembly, this.DefaultType); break;

                // Lower-case "Delete from" still works with the _DELETE_BY_ expansion, which only
                // reads the text before '='.
                case "AddOnsForChangeRequest_DELETE": strCommandNameValue = String.Format
                    ("Delete from PJD_DOCUMENT_ADD_ON WHERE ACEID = [!Double:@changeRequestID]"); break;

                case "AddOns": strCommandNameValue = String.Format(
                    "call {0};{1};spAllAddOns",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Change Request Totals Group

                // Totals are selected per change request and deleted by CETID.
                case "ChangeRequestTotalForChangeRequest": strCommandNameValue = String.Format(
                    "call {0};{1};spChangeRequestTotalForChangeRequest  [!Double:@changeRequestID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "ChangeRequestTotalForChangeRequest_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_CHANGE_REQUEST_TOTAL WHERE CETID = [!Double:@changeRequestID]"); break;

                case "ChangeRequestTotals": strCommandNameValue = String.Format(
                  "call {0};{1};spAllChangeRequestTotals",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Change Order Group

                // Change orders per job, deleted by COJOBID; their totals are keyed by
                // @changeOrderID.
                case "ChangeOrdersForJob": strCommandNameValue = String.Format(
                   "call {0};{1};spChangeOrdersForJob  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "ChangeOrdersForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_CHANGE_ORDER WHERE COJOBID = [!Double:@jobID]"); break;

                case "ChangeOrders": strCommandNameValue = String.Format(
                  "call {0};{1};spAllChangeOrders",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Change Order Total 

                case "ChangeOrderTotalForChangeOrder": strCommandNameValue = String.Format(
              "call {0};{1};spChangeOrderTotalForChangeOrder  [!Double:@changeOrderID]",
                              this.DefaultAssembly, this.DefaultType); break;

                // Deletes change order totals by COTID for one change order.
                case "ChangeOrderTotalForChangeOrder_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_CHANGE_ORDER_TOTAL WHERE COTID = [!Double:@changeOrderID]"); break;

                case "ChangeOrderTotals": strCommandNameValue = String.Format(
                  "call {0};{1};spAllChangeOrderTotals",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Commitment CO 

                // Commitment change orders can be selected by their own identifier or by job
                // (CommitmentCOForJobID below).
                case "CommitmentCOForCommitmentCOID": strCommandNameValue = String.Format(
                                "call {0};{1};spCommitmentCOForCommitmentCOID  [!Double:@commitmentCOID]",
                                this.DefaultAssembly, this.DefaultType); break;

                // Two delete templates hit PJD_DOCUMENT_COMMITMENT_CO: this one by CCID for one
                // commitment change order, and CommitmentCOForJobID_DELETE by CCJOB for a whole
                // job.
                case "CommitmentCOForCommitmentCOID_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_COMMITMENT_CO WHERE CCID = [!Double:@commitmentCOID]"); break;

                case "CommitmentCOForJobID": strCommandNameValue = String.Format(
                   "call {0};{1};spCommitmentCOForJobID  [!Double:@jobID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "CommitmentCOForJobID_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_COMMITMENT_CO WHERE CCJOB = [!Double:@jobID]"); break;

                case "CommitmentCOs": strCommandNameValue = String.Format(
                "call {0};{1};spAllCommitmentCOs",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Commitment CO Detail

                // Commitment change order detail can also be read per job or per commitment change
                // order.
                case "CommitmentCODetailForJobID": strCommandNameValue = String.Format(
              "call {0};{1};spCommitmentCODetailForJobID  [!Double:@jobID]",
                   this.DefaultAssembly, this.DefaultType); break;

                // Detail has two delete keys: CCDJID for a job, and CCDCCID (below) for one
                // commitment change order.
                case "CommitmentCODetailForJobID_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_COMMITMENT_CO_DETAIL WHERE CCDJID = [!Double:@jobID]"); break;

                case "CommitmentCODetailForCommitmentCO": strCommandNameValue = String.Format(
                   "call {0};{1};spCommitmentCODetailForCommitmentCO  [!Double:@commitmentCOID]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "CommitmentCODetailForCommitmentCO_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJD_DOCUMENT_COMMITMENT_CO_DETAIL WHERE CCDCCID = [!Double:@commitmentCOID]"); break;

                case "CommitmentCODetails": strCommandNameValue = String.Format(
                     "call {0};{1};spAllCommitmentCODetails",
                      this.DefaultAssembly, this.DefaultType); break;

                #endregion
            }
                #region Correspondence Logs Ggroup

                // Third switch: correspondence logs and the twenty numbered job custom log groups,
                // whose table names are only known at run time.
                switch (commandName)

            {
                // Correspondence logs per job, with a Double @jobID; the delete column is CJOB.
                case "CorrespondenceLogsForJob": strCommandNameValue = String.Format(
             "call {0};{1};spCorrespondenceLogsForJob  [!Double:@jobID]",
                                  this.DefaultAssembly, this.DefaultType); break;

                case "CorrespondenceLogsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJC_CORRESPONDENCE_CORRESPONDENCE_LOG WHERE CJOB = [!Double:@jobID]"); break;

                case "CorrespondenceLogs": strCommandNameValue = String.Format(
                    "call {0};{1};spAllCorrespondenceLogs",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Job Custom Logs 1 Group

                // The first custom log command may open a database connection, because
                // GetCustomLogTableName loads its map when it is empty. A column with no mapped
                // table throws ApplicationException instead of returning text.
                case "JobCustomLogs1ForJob":
                    // The table is whichever PJL_LOG_ table was found to contain L1JID. Its name
                    // is written into the SQL text, while the job value stays a String parameter.
                    string sCustomTable = GetCustomLogTableName("L1JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L1JID=[!String:@jobID]", sCustomTable);
                    break;

                // For JobCustomLogs1ForJob_DELETE_BY_2, Command splits "DELETE from T Where L1JID"
                // (T being the mapped table) and returns "DELETE from T Where L1JID  =
                // [!String:@Column0] OR L1JID = [!String:@Column1]".
                case "JobCustomLogs1ForJob_DELETE":
                    string sCustomTable2 = GetCustomLogTableName("L1JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L1JID=[!String:@jobID]", sCustomTable2);
                    break;

                // Returns every row of the mapped table, with no job filter.
                case "JobCustomLogTable1":
                    string sCustomTable3 = GetCustomLogTableName("L1JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0}", sCustomTable3);
                    break;


                #endregion
                #region Job Custom Logs 2 Group

                // Groups 2 to 20 repeat group 1 with their own LnJID column. Each case declares a
                // separately named local because all switch sections share one scope in C#.
                case "JobCustomLogs2ForJob":
                    string sCustomTable4 = GetCustomLogTableName("L2JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L2JID=[!String:@jobID]", sCustomTable4);
                    break;

                case "JobCustomLogs2ForJob_DELETE":
                    string sCustomTable5 = GetCustomLogTableName("L2JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L2JID=[!String:@jobID]", sCustomTable5);
                    break;

                case "JobCustomLogTable2":
                    string sCustomTable6 = GetCustomLogTableName("L2JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0}", sCustomTable6);
                    break;

                #endregion
                #region Job Custom Logs 3 Group

                // After the first load, each of these lookups is only a read from the static
                // dictionary.
                case "JobCustomLogs3ForJob":
                    string sCustomTable7 = GetCustomLogTableName("L3JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L3JID=[!String:@jobID]", sCustomTable7);
                    break;

                case "JobCustomLogs3ForJob_DELETE":
                    string sCustomTable8 = GetCustomLogTableName("L3JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L3JID=[!String:@jobID]", sCustomTable8);
                    break;

                case "JobCustomLogTable3":
                    string sCustomTable9 = GetCustomLogTableName("L3JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0}", sCustomTable9);
                    break;

                #endregion
                #region Job Custom Logs 4 Group

                // A group whose column was not found during the load throws on every call until
                // the dictionary is cleared and reloaded.
                case "JobCustomLogs4ForJob":
                    string sCustomTable10 = GetCustomLogTableName("L4JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L4JID=[!String:@jobID]", sCustomTable10);
                    break;

                case "JobCustomLogs4ForJob_DELETE":
                    string sCustomTable11 = GetCustomLogTableName("L4JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L4JID=[!String:@jobID]", sCustomTable11);
                    break;

                case "JobCustomLogTable4":
                    string sCustomTable12 = GetCustomLogTableName("L4JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable12);
                    break;


                #endregion
                #region Job Custom Logs 5 Group

                case "JobCustomLogs5ForJob":
                    string sCustomTable13 = GetCustomLogTableName("L5JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L5JID=[!String:@jobID]", sCustomTable13);
                    break;

                case "JobCustomLogs5ForJob_DELETE":
                    string sCustomTable14 = GetCustomLogTableName("L5JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L5JID=[!String:@jobID]", sCustomTable14);
                    break;

                case "JobCustomLogTable5":
                    string sCustomTable15 = GetCustomLogTableName("L5JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0}", sCustomTable15);
                    break;

                #endregion
                #region Job Custom Logs 6 Group

                // Select, delete and full-table forms of a group all resolve the same column, so
                // they always target the same table.
                case "JobCustomLogs6ForJob":
                    string sCustomTable16 = GetCustomLogTableName("L6JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L6JID=[!String:@jobID]", sCustomTable16);
                    break;

                case "JobCustomLogs6ForJob_DELETE":
                    string sCustomTable17 = GetCustomLogTableName("L6JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L6JID=[!String:@jobID]", sCustomTable17);
                    break;

                case "JobCustomLogTable6":
                    string sCustomTable18 = GetCustomLogTableName("L6JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable18);
                    break;


                #endregion
                #region Job Custom Logs 7 Group

                case "JobCustomLogs7ForJob":
                    string sCustomTable19 = GetCustomLogTableName("L7JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L7JID=[!String:@jobID]", sCustomTable19);
                    break;

                case "JobCustomLogs7ForJob_DELETE":
                    string sCustomTable20 = GetCustomLogTableName("L7JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L7JID=[!String:@jobID]", sCustomTable20);
                    break;

                case "JobCustomLogTable7":
                    string sCustomTable21 = GetCustomLogTableName("L7JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable21);
                    break;

                #endregion
                #region Job Custom Logs 8 Group

                case "JobCustomLogs8ForJob":
                    string sCustomTable22 = GetCustomLogTableName("L8JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L8JID=[!String:@jobID]", sCustomTable22);
                    break;

                case "JobCustomLogs8ForJob_DELETE":
                    string sCustomTable23 = GetCustomLogTableName("L8JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L8JID=[!String:@jobID]", sCustomTable23);
                    break;

                case "JobCustomLogTable8":
                    string sCustomTable24 = GetCustomLogTableName("L8JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable24);
                    break;

                #endregion
                #region Job Custom Logs 9 Group

                case "JobCustomLogs9ForJob":
                    string sCustomTable25 = GetCustomLogTableName("L9JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L9JID=[!String:@jobID]", sCustomTable25);
                    break;

                case "JobCustomLogs9ForJob_DELETE":
                    string sCustomTable26 = GetCustomLogTableName("L9JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L9JID=[!String:@jobID]", sCustomTable26);
                    break;

                case "JobCustomLogTable9":
                    string sCustomTable27 = GetCustomLogTableName("L9JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0}", sCustomTable27);
                    break;


                #endregion
                #region Job Custom Logs 10 Group

                // Column names from L10JID upward have two digits; the dictionary keys are exact
                // strings, so L10JID never matches L1JID.
                case "JobCustomLogs10ForJob":
                    string sCustomTable28 = GetCustomLogTableName("L10JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L10JID=[!String:@jobID]", sCustomTable28);
                    break;

                case "JobCustomLogs10ForJob_DELETE":
                    string sCustomTable29 = GetCustomLogTableName("L10JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L10JID=[!String:@jobID]", sCustomTable29);
                    break;

                case "JobCustomLogTable10":
                    string sCustomTable30 = GetCustomLogTableName("L10JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable30);
                    break;

                #endregion
                #region Job Custom Logs 11 Group

                case "JobCustomLogs11ForJob":
                    string sCustomTable31 = GetCustomLogTableName("L11JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L11JID=[!String:@jobID]", sCustomTable31);
                    break;

                case "JobCustomLogs11ForJob_DELETE":
                    string sCustomTable32 = GetCustomLogTableName("L11JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L11JID=[!String:@jobID]", sCustomTable32);
                    break;

                case "JobCustomLogTable11":
                    string sCustomTable33 = GetCustomLogTableName("L11JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable33);
                    break;


                #endregion
                #region Job Custom Logs 12 Group

                case "JobCustomLogs12ForJob":
                    string sCustomTable34 = GetCustomLogTableName("L12JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L12JID=[!String:@jobID]", sCustomTable34);
                    break;

                case "JobCustomLogs12ForJob_DELETE":
                    string sCustomTable35 = GetCustomLogTableName("L12JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L12JID=[!String:@jobID]", sCustomTable35);
                    break;

                case "JobCustomLogTable12":
                    string sCustomTable36 = GetCustomLogTableName("L12JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable36);
                    break;


                #endregion
                #region Job Custom Logs 13 Group

                case "JobCustomLogs13ForJob":
                    string sCustomTable37 = GetCustomLogTableName("L13JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L13JID=[!String:@jobID]", sCustomTable37);
                    break;

                case "JobCustomLogs13ForJob_DELETE":
                    string sCustomTable38 = GetCustomLogTableName("L13JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L13JID=[!String:@jobID]", sCustomTable38);
                    break;

                case "JobCustomLogTable13":
                    string sCustomTable39 = GetCustomLogTableName("L13JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable39);
                    break;

                #endregion
                #region Job Custom Logs 14 Group

                case "JobCustomLogs14ForJob":
                    string sCustomTable40 = GetCustomLogTableName("L14JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L14JID=[!String:@jobID]", sCustomTable40);
                    break;

                case "JobCustomLogs14ForJob_DELETE":
                    string sCustomTable41 = GetCustomLogTableName("L14JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L14JID=[!String:@jobID]", sCustomTable41);
                    break;

                case "JobCustomLogTable14":
                    string sCustomTable42 = GetCustomLogTableName("L14JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable42);
                    break;

                #endregion
                #region Job Custom Logs 15 Group

                case "JobCustomLogs15ForJob":
                    string sCustomTable43 = GetCustomLogTableName("L15JID");
                    strCommandNameValue = string.Format(
               "Select * from {0} Where L15JID=[!String:@jobID]", sCustomTable43);
                    break;

                case "JobCustomLogs15ForJob_DELETE":
                    string sCustomTable44 = GetCustomLogTableName("L15JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L15JID=[!String:@jobID]", sCustomTable44);
                    break;

                case "JobCustomLogTable15":
                    string sCustomTable45 = GetCustomLogTableName("L15JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable45);
                    break;

                #endregion
                #region Job Custom Logs 16 Group

                case "JobCustomLogs16ForJob":
                    string sCustomTable46 = GetCustomLogTableName("L16JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L16JID=[!String:@jobID]", sCustomTable46);
                    break;

                case "JobCustomLogs16ForJob_DELETE":
                    string sCustomTable47 = GetCustomLogTableName("L16JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L16JID=[!String:@jobID]", sCustomTable47);
                    break;

                case "JobCustomLogTable16":
                    string sCustomTable48 = GetCustomLogTableName("L16JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable48);
                    break;


                #endregion
                #region Job Custom Logs 17 Group

                case "JobCustomLogs17ForJob":
                    string sCustomTable49 = GetCustomLogTableName("L17JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L17JID=[!String:@jobID]", sCustomTable49);
                    break;

                case "JobCustomLogs17ForJob_DELETE":
                    string sCustomTable50 = GetCustomLogTableName("L17JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L17JID=[!String:@jobID]", sCustomTable50);
                    break;

                case "JobCustomLogTable17":
                    string sCustomTable51 = GetCustomLogTableName("L17JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable51);
                    break;


                #endregion
                #region Job Custom Logs 18 Group

                case "JobCustomLogs18ForJob":
                    string sCustomTable52 = GetCustomLogTableName("L18JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L18JID=[!String:@jobID]", sCustomTable52);
                    break;

                case "JobCustomLogs18ForJob_DELETE":
                    string sCustomTable53 = GetCustomLogTableName("L18JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L18JID=[!String:@jobID]", sCustomTable53);
                    break;

                case "JobCustomLogTable18":
                    string sCustomTable54 = GetCustomLogTableName("L18JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable54);
                    break;


                #endregion
                #region Job Custom Logs 19 Group

                case "JobCustomLogs19ForJob":
                    string sCustomTable55 = GetCustomLogTableName("L19JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L19JID=[!String:@jobID]", sCustomTable55);
                    break;

                case "JobCustomLogs19ForJob_DELETE":
                    string sCustomTable56 = GetCustomLogTableName("L19JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L19JID=[!String:@jobID]", sCustomTable56);
                    break;

                case "JobCustomLogTable19":
                    string sCustomTable57 = GetCustomLogTableName("L19JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable57);
                    break;

                #endregion
                #region Job Custom Logs 20 Group

                case "JobCustomLogs20ForJob":
                    string sCustomTable58 = GetCustomLogTableName("L20JID");
                    strCommandNameValue = string.Format(
                        "Select * from {0} Where L20JID=[!String:@jobID]", sCustomTable58);
                    break;

                case "JobCustomLogs20ForJob_DELETE":
                    string sCustomTable59 = GetCustomLogTableName("L20JID");
                    strCommandNameValue = String.Format(
                        "DELETE from {0} Where L20JID=[!String:@jobID]", sCustomTable59);
                    break;

                // Last of the twenty groups. The column list in GetCustomLogTableName holds the
                // same L1JID to L20JID names, so every group here has a matching key to look for.
                case "JobCustomLogTable20":
                    string sCustomTable60 = GetCustomLogTableName("L20JID");
                    strCommandNameValue = String.Format(
                        "Select * from {0}", sCustomTable60);
                    break;


                    #endregion

            }
            #endregion
            #region PJF
            #region FieldReports Group

            // Fourth switch: field reports and their child records, keyed by job number or field
            // report index.
            switch (commandName)
            {
                // Field reports are selected by a String @jobNum rather than the Double @jobID
                // used by most other job queries.
                case "FieldReportsForJob": strCommandNameValue = String.Format(
             "call {0};{1};spFieldReportsForJob  [!String:@jobNum]",
                                  this.DefaultAssembly, this.DefaultType); break;

                // A _DELETE_BY_n form of this name also uses String placeholders, which matches
                // the String job number.
                case "FieldReportsForJob_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_FIELD_REPORT WHERE FRJOB = [!String:@jobNum]"); break;

                case "FieldReports": strCommandNameValue = String.Format(
                    "call {0};{1};spAllFieldReports",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Equipment Group

                // Child records of a field report are keyed by the Double @fieldReportIndex;
                // equipment rows are deleted by EQFRID.
                case "EquipmentForFieldReport": strCommandNameValue = String.Format(
                    "call {0};{1};spEquipmentForFieldReport  [!Double:@fieldReportIndex]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "EquipmentForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_EQUIPMENT WHERE EQFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsEquipment": strCommandNameValue = String.Format(
                    "call {0};{1};spAllFieldReportsEquipment",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Events Group

                // Events follow the same field report index pattern, deleted by EVFRID.
                case "EventsForFieldReport": strCommandNameValue = String.Format(
                    "call {0};{1};spEventsForFieldReport  [!Double:@fieldReportIndex]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "EventsForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_EVENT WHERE EVFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsEvents": strCommandNameValue = String.Format(
                    "call {0};{1};spAllFieldReportsEvents",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Extras Group


                // Extras per field report, deleted by EXFRID.
                case "ExtrasForFieldReport": strCommandNameValue = String.Format(
                   "call {0};{1};spExtrasForFieldReport  [!Double:@fieldReportIndex]",
                   this.DefaultAssembly, this.DefaultType); break;

                case "ExtrasForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_EXTRA WHERE EXFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsExtras": strCommandNameValue = String.Format(
                "call {0};{1};spAllFieldReportsExtras",
                this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Journal Entries Group

                // Journal entries per field report, deleted by JFRID.
                case "JournalEntriesForFieldReport": strCommandNameValue = String.Format(
               "call {0};{1};spJournalEntriesForFieldReport  [!Double:@fieldReportIndex]",
                   this.DefaultAssembly, this.DefaultType); break;

                case "JournalEntriesForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_JOURNAL_ENTRY WHERE JFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsJournalEntries": strCommandNameValue = String.Format(
                "call {0};{1};spAllFieldReportsJournalEntries",
                this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Labor Group

                // Labor per field report, deleted by LFRID.
                case "LaborForFieldReport": strCommandNameValue = String.Format(
                    "call {0};{1};spLaborForFieldReport  [!Double:@fieldReportIndex]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "LaborForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_LABOR WHERE LFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsLabor": strCommandNameValue = String.Format(
                    "call {0};{1};spAllFieldReportsLabor",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Material Group

                // Material per field report, deleted by MTFRID.
                case "MaterialForFieldReport": strCommandNameValue = String.Format(
                   "call {0};{1};spMaterialForFieldReport  [!Double:@fieldReportIndex]",
                   this.DefaultAssembly, this.DefaultType); break;

                case "MaterialForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_MATERIAL WHERE MTFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsMaterial": strCommandNameValue = String.Format(
                   "call {0};{1};spAllFieldReportsMaterial",
                   this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Subcontractors Group

                // Subcontractors per field report. Their hours worked are keyed by the
                // subcontractor, not by the report.
                case "SubcontractorsForFieldReport": strCommandNameValue = String.Format(
                   "call {0};{1};spSubcontractorsForFieldReport  [!Double:@fieldReportIndex]",
                   this.DefaultAssembly, this.DefaultType); break;

                case "SubcontractorsForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_SUBCONTRACTOR WHERE SFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsSubcontractors": strCommandNameValue = String.Format(
                    "call {0};{1};spAllFieldReportsSubcontractor",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Subcontractor Hours Worked Group

                // Hours worked hang off a subcontractor, so this takes @subcontractorIndex, and
                // the delete uses SHSUBID.
                case "SubcontractorHoursWorkedForSubcontractor": strCommandNameValue = String.Format(
                   "call {0};{1};spSubcontractorsHoursWorkedForSubcontractor  [!Double:@subcontractorIndex]",
                   this.DefaultAssembly, this.DefaultType); break;

                case "SubcontractorHoursWorkedForSubcontractor_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_SUBCONTRACTOR_HRS_WORKED WHERE SHSUBID = [!Double:@subcontractorIndex]"); break;

                case "SubcontractorSubcontractorHoursWorked": strCommandNameValue = String.Format(
                   "call {0};{1};spAllSubcontractorSubcontractorHoursWorked",
                   this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Visitors Group

                // Visitors per field report, deleted by VSFRID.
                case "VisitorsForFieldReport": strCommandNameValue = String.Format(
                   "call {0};{1};spVisitorsForFieldReport  [!Double:@fieldReportIndex]",
                   this.DefaultAssembly, this.DefaultType); break;

                case "VisitorsForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_VISITOR WHERE VSFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsVisitors": strCommandNameValue = String.Format(
                   "call {0};{1};spAllFieldReportsVisitor",
                   this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Weather Site Conditions Group

                // Weather and site conditions per field report, deleted by WTFRID.
                case "WeatherSiteConditionsForFieldReport": strCommandNameValue = String.Format(
                  "call {0};{1};spWeatherSiteConditionsForFieldReport  [!Double:@fieldReportIndex]",
                  this.DefaultAssembly, this.DefaultType); break;

                case "WeatherSiteConditionsForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_FR_WEATHER_SITE_CONDITIONS WHERE WTFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsWeatherSiteConditions": strCommandNameValue = String.Format(
                  "call {0};{1};spAllFieldReportsWeatherSiteConditions",
                  this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Report Work Activities Group

                // Work activities per field report, deleted by WRFRID.
                case "WorkActivitiesForFieldReport": strCommandNameValue = String.Format(
                    "call {0};{1};spWorkActivitiesForFieldReport  [!Double:@fieldReportIndex]",
                    this.DefaultAssembly, this.DefaultType); break;

                case "WorkActivitiesForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_WORK_ACTIVITIES WHERE WRFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsWorkActivities": strCommandNameValue = String.Format(
                    "call {0};{1};spAllFieldReportsWorkActivities",
                    this.DefaultAssembly, this.DefaultType); break;

                #endregion
                #region Field Reports Payroll Time Group

                // Payroll time per field report, deleted by PRFRID; this is the last case of the
                // fourth switch.
                case "PayrollTimeForFieldReport": strCommandNameValue = String.Format(
                 "call {0};{1};spPayrollTimeForFieldReport  [!Double:@fieldReportIndex]",
                 this.DefaultAssembly, this.DefaultType); break;

                case "PayrollTimeForFieldReport_DELETE": strCommandNameValue = String.Format
                    ("DELETE FROM PJF_FIELDREPORTS_PAYROLL_TIME WHERE PRFRID = [!Double:@fieldReportIndex]"); break;

                case "FieldReportsPayrollTime": strCommandNameValue = String.Format(
                    "call {0};{1};spAllFieldReportsPayrollTime",
                    this.DefaultAssembly, this.DefaultType); break;
            }
                #endregion

            
            // Returns whatever the last matching switch assigned, or String.Empty when none
            // matched.
            return strCommandNameValue;
                #endregion
            }


        /// <summary>
        /// Returns the PJL_LOG_ table that holds the given job column. If the map is empty, it
        /// reads all table names through sp_getTableNames, keeps those starting with PJL_LOG_,
        /// reads each one's fields through sp_getFieldDefinitions, and maps the first of L1JID to
        /// L20JID it finds to that table. Later calls only read the dictionary, and an unknown
        /// column throws ApplicationException.
        /// </summary>
        private static string GetCustomLogTableName(string sJobColumnName)
        {
            // Serves as scratch during the load; the value returned comes from the dictionary
            // lookup at the end.
            string tableName = string.Empty;
            // An empty map means not loaded. If a scan finds no matching tables the map stays
            // empty and the next call scans again. A partial map is never refreshed until
            // EraseCustomLogTableNamesDictionary clears it.
            if (CustomLogTableNames.Count == 0)
            {
                // Order matters: each table is tested against these names from L1JID upward and
                // mapped to the first one it contains, so a table holding both L1JID and L2JID
                // maps only to L1JID.
                string[] sJobColumnNames = {
                    "L1JID",
                    "L2JID",
                    "L3JID",
                    "L4JID",
                    "L5JID",
                    "L6JID",
                    "L7JID",
                    "L8JID",
                    "L9JID",
                    "L10JID",
                    "L11JID",
                    "L12JID",
                    "L13JID",
                    "L14JID",
                    "L15JID",
                    "L16JID",
                    "L17JID",
                    "L18JID",
                    "L19JID",
                    "L20JID"
                };

                // The connection string comes from the current session's company data folder, so
                // the scan sees that company's tables.
                ELNETIASession elnetiaSession = ELNETIASessionFactory.GetELNETIASession();
                tsDbConnection connection = new tsDbConnection();
                connection.ConnectionString = elnetiaSession.CompanyDataFolderConnection.ConnectionString;
                connection.Open();
                tsDbCommand command = connection.CreateCommand();
                // Parameterless stored procedure whose result set is read by the name TableNames
                // below.
                command.CommandText = "sp_getTableNames";
                command.CommandType = CommandType.StoredProcedure;

                // Output value required by Execute; neither call in this method reads it.
                int outParm;
                DataSet ds = command.Execute(out outParm);
                // Indexing a DataSet by table name returns null when no table of that name exists,
                // and the Rows access below would then throw NullReferenceException.
                DataTable tablesDT = ds.Tables["TableNames"];
                foreach (DataRow row in tablesDT.Rows)
                {
                    // ToString on a DBNull value gives an empty string, which fails the prefix
                    // test.
                    string name = row["TABLE_NAME"].ToString();
                    // Only PJL_LOG_ tables are inspected, so the field query runs once per
                    // candidate table and not for unrelated ones.
                    if (IsTableNamePJLCustomLogTable(name))
                    {
                        // Second command on the same open connection, created anew for each
                        // candidate table.
                        tsDbCommand command2 = connection.CreateCommand();
                        command2.CommandText = "sp_getFieldDefinitions";
                        command2.CommandType = CommandType.StoredProcedure;
                        // The table name is passed as a parameter to the procedure rather than
                        // written into command text.
                        command2.Parameters.Add(new tsDbDataParameter("@TableName", name));
                        DataSet ds2 = command2.Execute(out outParm);
                        // The first table of the result is the field list;
                        // TableContainsCustomFieldColumn reads its Name column.
                        DataTable fieldNamesDT = ds2.Tables[0];
                        foreach (string columnName in sJobColumnNames)
                        {
                            // Stops at the first matching column, so each table adds at most one
                            // mapping. Dictionary.Add throws ArgumentException if a second table
                            // matches the same column first, and that exception ends the load.
                            if (TableContainsCustomFieldColumn(columnName, fieldNamesDT))
                            {
                                tableName = name;
                                CustomLogTableNames.Add(columnName, tableName);
                                break;
                            }
                        }

                        // Twenty mappings means every column is known, so the rest of the table
                        // list is skipped.
                        if (CustomLogTableNames.Count == sJobColumnNames.Length)
                        {
                            // Found them all
                            break;
                        }

                    }
                }

                // The dictionary keeps the results, so later lookups need no connection.
                connection.Close();

            }

            // Runs against both a freshly loaded and a cached map. For "L3JID" it returns the
            // table mapped during the load; a column no table contained falls to the else branch.
            if (CustomLogTableNames.ContainsKey(sJobColumnName))
            {
                tableName = CustomLogTableNames[sJobColumnName];
            }
            else
            {
                // Nothing in this class catches this exception, so it reaches the caller of
                // Command for any custom log command whose column is unmapped.
                throw new ApplicationException(
                    string.Format("Invalid custom log column name. Cannot determine PJ custom log table name for column {0}",
                    sJobColumnName));
            }
            return tableName; 

        }
        /// <summary>
        /// Returns true when some row of the field list has a Name equal to sColumnName.
        /// string.Equals here is ordinal and case-sensitive, so "l1jid" would not match "L1JID". An
        /// empty field list gives false.
        /// </summary>
        private static bool TableContainsCustomFieldColumn(string sColumnName, DataTable fieldNamesTable)
        {
            bool foundColumn = false;
            foreach (DataRow row in fieldNamesTable.Rows)
            {
                if (row["Name"].ToString().Equals(sColumnName))
                {
                    foundColumn = true;
                    break;
                }
            }
            return foundColumn;
        }
        /// <summary>
        /// Marks a table as a custom log candidate. StartsWith with a single string argument uses a
        /// culture-sensitive, case-sensitive comparison, so a name starting "pjl_log_" is not
        /// picked up.
        /// </summary>
        private static bool IsTableNamePJLCustomLogTable(string sTableName)
        {
            return sTableName.StartsWith("PJL_LOG_");
        }
    }
}
