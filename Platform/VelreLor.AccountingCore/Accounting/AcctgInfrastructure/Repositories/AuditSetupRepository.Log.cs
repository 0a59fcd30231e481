/*
 * Writes the audit entries of one setup table to the company log. The three keyed methods turn
 * their key dictionaries into ordered label/value pairs and hand them to the log-viewer path, with
 * the table name as the task. The ForLogViewer methods go straight to that path with the caller's
 * keys, object name and task. Each entry's details list the keys first and then the values, one
 * per line, while the message joins the table name, the object name and the change description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Sage.Logging;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Writes the audit records of one setup table to the company's log (<see cref="LogEntry"/>, type Audit):
    /// the message names the change and the record, the details list the values.
    /// </summary>
    public partial class AuditSetupRepository : IAuditSetupRepository
    {
        /// <summary>Writes the audit records of a table.</summary>
        public AuditSetupRepository(string tableName)
        {
            PervasiveTableName = tableName;
        }

        /// <inheritdoc/>
        public string PervasiveTableName { get; }

        /// <inheritdoc/>
        string IAuditSetupRepository.GetLogChangeTypeDescriptionFromEnum(LogChangeType changeType)
        {
            // Forwards to the static description lookup, so an undefined change type throws
            // ArgumentOutOfRangeException here too.
            return GetLogChangeTypeDescriptionFromEnum(changeType);
        }

        /// <inheritdoc/>
        public void AuditAdded(Dictionary<string, string> keyFields, Dictionary<string, string> keyDescriptions, string objectNameKeyField, IList<Tuple<string, string>> items)
        {
            Write(LogChangeType.Insert, keyFields, keyDescriptions, objectNameKeyField, items.Select(i => i.Item1 + ": " + i.Item2));
        }

        /// <inheritdoc/>
        public void AuditChanged(Dictionary<string, string> keyFields, Dictionary<string, string> keyDescriptions, string objectNameKeyField, IList<Tuple<string, string, string>> items)
        {
            // Each changed field reads "name: before -> after" from the tuple's three items, e.g.
            // ("Rate", "5", "6") gives "Rate: 5 -> 6".
            Write(LogChangeType.Update, keyFields, keyDescriptions, objectNameKeyField, items.Select(i => i.Item1 + ": " + i.Item2 + " -> " + i.Item3));
        }

        /// <inheritdoc/>
        public void AuditDeleted(Dictionary<string, string> keyFields, Dictionary<string, string> keyDescriptions, string objectNameKeyField, IList<Tuple<string, string>> items)
        {
            Write(LogChangeType.Delete, keyFields, keyDescriptions, objectNameKeyField, items.Select(i => i.Item1 + ": " + i.Item2));
        }

        /// <inheritdoc/>
        public void AuditAddedForLogViewer(IList<Tuple<string, string>> keys, IList<Tuple<string, string>> items, string objectName, string task)
        {
            WriteForLogViewer(LogChangeType.Insert, keys, objectName, task, items.Select(i => i.Item1 + ": " + i.Item2));
        }

        /// <inheritdoc/>
        public void AuditChangedForLogViewer(IList<Tuple<string, string>> keys, List<Tuple<string, string, string>> items, string objectName, string task)
        {
            WriteForLogViewer(LogChangeType.Update, keys, objectName, task, items.Select(i => i.Item1 + ": " + i.Item2 + " -> " + i.Item3));
        }

        /// <inheritdoc/>
        public void AuditDeletedForLogViewer(IList<Tuple<string, string>> keys, IList<Tuple<string, string>> items, string objectName, string task)
        {
            WriteForLogViewer(LogChangeType.Delete, keys, objectName, task, items.Select(i => i.Item1 + ": " + i.Item2));
        }

        private void Write(LogChangeType change, Dictionary<string, string> keyFields, Dictionary<string, string> keyDescriptions, string objectNameKeyField, IEnumerable<string> values)
        {
            // A key shows its description when keyDescriptions holds one for that field name, and
            // otherwise its field name; a null keyDescriptions simply means no descriptions.
            // Example: "COSTCODE" with description "Cost Code" and value "100" gives ("Cost Code",
            // "100").
            var keys = keyFields.Select(k => Tuple.Create(keyDescriptions != null && keyDescriptions.ContainsKey(k.Key) ? keyDescriptions[k.Key] : k.Key, k.Value)).ToList();
            // objectNameKeyField must be a key of keyFields, or the dictionary indexer throws
            // KeyNotFoundException before anything is logged.
            WriteForLogViewer(change, keys, keyFields[objectNameKeyField], PervasiveTableName, values);
        }

        private void WriteForLogViewer(LogChangeType change, IList<Tuple<string, string>> keys, string objectName, string task, IEnumerable<string> values)
        {
            var details = new StringBuilder();
            // Keys are written before the values, so the details open with the record's identity.
            foreach (Tuple<string, string> key in keys)
            {
                details.AppendLine(key.Item1 + ": " + key.Item2);
            }

            foreach (string value in values)
            {
                details.AppendLine(value);
            }

            // Example: table "T", object "100" and an update give the message "T 100 Changed";
            // Create writes the entry to the log.
            new LogEntry
            {
                LogType = LogType.Audit,
                Severity = LogSeverity.Information,
                Task = task,
                Message = PervasiveTableName + " " + objectName + " " + GetLogChangeTypeDescriptionFromEnum(change),
                Details = details.ToString(),
                DetailsStyleSheetId = LogDetailsStyleSheet.AuditSetup,
            }.Create();
        }
    }
}
