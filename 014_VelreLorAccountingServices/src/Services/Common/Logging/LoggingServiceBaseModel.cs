/*
 * Turns add, remove and update events on an entity into audit-log entries for a log viewer.
 * Subclasses supply the repository, the key fields, a title per change type and, for each field
 * ordinal, a tuple of label, value text and default text, which GetFieldModificationInfo can
 * build. Adds and removes send label/value pairs with null tuples dropped. Updates match the two
 * entities' tuples by ordinal and send label, old value and new value for fields that differ. A
 * null entity makes any Log method return without logging.
 */
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Service.Common.Logging;
using VelreLor.AcctgInfrastructure.Repositories;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LogChangeType = VelreLor.AcctgInfrastructure.Repositories.AuditSetupRepository.LogChangeType;

namespace VelreLor.AccountingServices.Services.Common.Logging
{
    public abstract class LoggingServiceBaseModel<TEntity> : ILoggingService<TEntity>
    {
        #region Abstract properties

        protected abstract IAuditSetupRepository AuditSetupRepository { get; }
        protected abstract string PervasiveTableHumanReadableName { get; }
        protected abstract string PervasiveTableName { get; }

        #endregion Abstract properties

        #region Abstract methods

        protected abstract string FormatLogTitleMessage(TEntity entity, AuditSetupRepository.LogChangeType logChangeType);

        protected abstract IList<Tuple<string, string>> GetKeyFields(TEntity entity);

        /// <summary>
        /// A null value means the field has nothing to log; otherwise Item1 is the label, Item2 the
        /// value as text and Item3 the text of the type's default. LogUpdate needs both entities to
        /// yield the same ordinal keys, because it reads the new entity's dictionary by indexer.
        /// </summary>
        protected abstract Dictionary<int, Tuple<string, string, string>> GetModifiedFieldsToLog(TEntity entity);

        #endregion Abstract methods

        #region Public methods

        public void LogAdd(TEntity newEntity, string logTaskDescription)
        {
            if (newEntity == null)
            {
                return;
            }

            IList<Tuple<string, string>> keyFields = GetKeyFields(newEntity);
            IList<Tuple<string, string>> newEntityFieldChanges = GetModifiedFieldsToLogAsListOfTwoTuples(newEntity);
            string logTitle = FormatLogTitleMessage(newEntity, LogChangeType.Insert);

            AuditSetupRepository.AuditAddedForLogViewer(keyFields, newEntityFieldChanges, logTitle, logTaskDescription);
        }

        public void LogRemove(TEntity originalEntity, string logTaskDescription)
        {
            if (originalEntity == null)
            {
                return;
            }

            IList<Tuple<string, string>> keyFields = GetKeyFields(originalEntity);
            IList<Tuple<string, string>> originalEntityFieldChanges = GetModifiedFieldsToLogAsListOfTwoTuples(originalEntity);
            string logTitle = FormatLogTitleMessage(originalEntity, LogChangeType.Delete);

            AuditSetupRepository.AuditDeletedForLogViewer(keyFields, originalEntityFieldChanges, logTitle, logTaskDescription);
        }

        public void LogUpdate(TEntity originalEntity, TEntity newEntity, string logTaskDescription)
        {
            if (originalEntity == null || newEntity == null)
            {
                return;
            }

            IList<Tuple<string, string>> keyFields = GetKeyFields(newEntity);
            List<Tuple<string, string, string>> combinedFieldChanges = new List<Tuple<string, string, string>>();
            // The title comes from the original entity, while the key fields come from the new
            // one.
            string logTitle = FormatLogTitleMessage(originalEntity, LogChangeType.Update);

            var originalFieldChanges = GetModifiedFieldsToLog(originalEntity);
            var newFieldChanges = GetModifiedFieldsToLog(newEntity);

            foreach (KeyValuePair<int, Tuple<string, string, string>> kvp in originalFieldChanges)
            {
                int ordinal = kvp.Key;
                Tuple<string, string, string> originalVersion = kvp.Value;
                // Throws KeyNotFoundException if the new entity lacks an ordinal the original has.
                // Ordinals found only in the new entity are never visited.
                Tuple<string, string, string> newVersion = newFieldChanges[ordinal];

                if (originalVersion == null)
                {
                    if (newVersion != null)
                    {
                        // A field that gained a value is logged as changing from the type's
                        // default, so a double going from null to 12.5 gives (label, "0", "12.5").
                        combinedFieldChanges.Add(new Tuple<string, string, string>(newVersion.Item1, newVersion.Item3, newVersion.Item2));
                    }
                }
                else if (newVersion == null)
                {
                    // A field that lost a value keeps its tuple as it is, so it reads as changing
                    // to the default, for example (label, "12.5", "0").
                    combinedFieldChanges.Add(originalVersion);
                }
                else
                {
                    // Only the value text is compared, so fields whose text is unchanged produce
                    // no entry.
                    if (!originalVersion.Item2.Equals(newVersion.Item2))
                    {
                        combinedFieldChanges.Add(new Tuple<string, string, string>(originalVersion.Item1, originalVersion.Item2, newVersion.Item2));
                    }
                }
            }

            AuditSetupRepository.AuditChangedForLogViewer(keyFields, combinedFieldChanges, logTitle, logTaskDescription);
        }

        #endregion Public methods

        #region Helper methods

        /// <summary>
        /// Matches FieldType against type names such as "System.String" or
        /// "System.Nullable`1[System.Double]". It returns null for a null value or for any other
        /// type, and a value whose runtime type doesn't match FieldType fails the cast.
        /// </summary>
        protected Tuple<string, string, string> GetFieldModificationInfo(PropertyMetadata metadata, object field)
        {
            Tuple<string, string, string> tupleToReturn = null;

            if (metadata.FieldType.Equals(typeof(string).ToString()))
            {
                string stringField = (string)field;

                if (stringField != null)
                {
                    // Strings get a null default, so in LogUpdate a string that gains a value is
                    // logged with a null old value.
                    tupleToReturn = new Tuple<string, string, string>(metadata.FieldLabel, stringField, null);
                }
            }
            else if (metadata.FieldType.Equals(typeof(DateTime).ToString()) || metadata.FieldType.Equals(typeof(DateTime?).ToString()))
            {
                DateTime? dateTimeField = (DateTime?)field;

                if (!dateTimeField.Equals(null))
                {
                    tupleToReturn = new Tuple<string, string, string>(
                        metadata.FieldLabel,
                        GetDateTimeAsFormattedString(dateTimeField.Value),
                        GetDateTimeAsFormattedString(new DateTime()));
                }
            }
            else if (metadata.FieldType.Equals(typeof(double).ToString()) || metadata.FieldType.Equals(typeof(double?).ToString()))
            {
                double? doubleField = (double?)field;

                if (!doubleField.Equals(null))
                {
                    // Invariant culture keeps the decimal point fixed, so 12.5 becomes "12.5"
                    // whatever the thread culture.
                    tupleToReturn = new Tuple<string, string, string>(
                        metadata.FieldLabel,
                        doubleField.Value.ToString(CultureInfo.InvariantCulture),
                        0.0d.ToString(CultureInfo.InvariantCulture));
                }
            }
            else if (metadata.FieldType.Equals(typeof(bool).ToString()) || metadata.FieldType.Equals(typeof(bool?).ToString()))
            {
                bool? booleanField = (bool?)field;

                if (!booleanField.Equals(null))
                {
                    tupleToReturn = new Tuple<string, string, string>(
                        metadata.FieldLabel,
                        booleanField.Value.ToString(CultureInfo.InvariantCulture),
                        false.ToString(CultureInfo.InvariantCulture));
                }
            }

            return tupleToReturn;
        }

        private string GetDateTimeAsFormattedString(DateTime dt)
        {
            // Unlike the numbers, dates follow the current culture, so the same value can log as
            // different text on differently configured machines.
            return dt.ToShortDateString() + " " + dt.ToLongTimeString();
        }

        private IList<Tuple<string, string>> GetModifiedFieldsToLogAsListOfTwoTuples(TEntity entity)
        {
            // Keeps only the label and the value, dropping null tuples and the default text, for
            // adds and removes.
            return GetModifiedFieldsToLog(entity).Values.Where(tuple => tuple != null).Select(tuple =>
                new Tuple<string, string>(tuple.Item1, tuple.Item2)).ToList();
        }

        #endregion Helper methods
    }
}
