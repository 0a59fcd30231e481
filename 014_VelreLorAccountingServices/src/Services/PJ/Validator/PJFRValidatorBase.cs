using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Extensions;
using VelreLor.AccountingCore.Filter;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using IMasterSQLMetaDataService = VelreLor.AccountingServices.Interfaces.Services.Common.IMasterSQLMetaDataService;
using VelreLor.Mobile.RolesProviderService;
using VelreLor.AccountingCore.DTO;


namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Provides a base class for a FieldReport validator using PJFR
    /// </summary>
    public abstract class PJFRValidatorBase<TEntity, TEntityKey> : PJValidatorBase<TEntity, TEntityKey>
        where TEntity : IEntityBase<TEntityKey>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PJFRValidatorBase{TEntity, TEntityKey}"/> class.
        /// </summary>
        /// <param name="fieldReportRepository">The FieldReport Repository</param>
        /// <param name="fieldReportParentContextRepository">The FieldReportParentContext Repository</param>
        /// <param name="rolesProviderService">Role Provider Service</param>
        /// <param name="metaDataService">MasterSQL metadata service</param>
        /// <param name="repository">TEntity Repository</param>
        /// <param name="metadataGroupAlias">metaDataGroup alias</param>
        protected PJFRValidatorBase(IPJFRFieldReportRepository fieldReportRepository,
            IPJFRFieldReportParentContextRepository fieldReportParentContextRepository,
            IRolesProviderService rolesProviderService,
            IMasterSQLMetaDataService metaDataService,
            IEnhancedRepository<TEntity, TEntityKey> repository,
            MasterSQLMetaDataService.MetaDataAlias metadataGroupAlias)
            : base(metaDataService, repository, metadataGroupAlias)
        {
            // Every dependency is checked here so a missing one fails at construction rather than
            // on the first validation call that touches it.
            this._fieldReportRepository = fieldReportRepository ?? throw new ArgumentNullException(nameof(fieldReportRepository));
            this._fieldReportParentContextRepository = fieldReportParentContextRepository ?? throw new ArgumentNullException(nameof(fieldReportParentContextRepository));
            this._rolesProviderService = rolesProviderService ?? throw new ArgumentNullException(nameof(rolesProviderService));
            this._masterSQLMetaDataService = metaDataService ?? throw new ArgumentNullException(nameof(metaDataService));
        }

        private readonly IPJFRFieldReportRepository _fieldReportRepository;

        private readonly IPJFRFieldReportParentContextRepository _fieldReportParentContextRepository;

        private readonly IRolesProviderService _rolesProviderService;

        /// <summary>
        /// Held separately from the base class copy because ValidateContactID reads metadata for
        /// the AB_Contact group rather than this validator's own group.
        /// </summary>
        private readonly IMasterSQLMetaDataService _masterSQLMetaDataService;

        /// <summary>
        /// Converts a full <see cref="PJFRFieldReport"/> entity to a parent context.
        /// </summary>
        public PJFRFieldReportParentContext ConvertFullFieldReportEntityToParent(PJFRFieldReport pjFRFieldReport)
        {
            // A null report throws ArgumentNullException, not ServiceValidationException, since it
            // is a caller error rather than bad client input.
            if (pjFRFieldReport == null)
            {
                throw new ArgumentNullException(nameof(pjFRFieldReport));
            }

            // Copies only the five fields a parent context carries, so the result can be passed to
            // ValidateConcurrency or ValidateFieldReportParentContext without a second lookup.
            var parentContext = new PJFRFieldReportParentContext()
            {
                DateTimeStamp = pjFRFieldReport.DateTimeStamp,
                Field_Report_Index = pjFRFieldReport.Field_Report_Index,
                Finalized = pjFRFieldReport.Finalized,
                Job = pjFRFieldReport.Job,
                Row_ID = pjFRFieldReport.Row_ID
            };

            return parentContext;
        }

        /// <summary>
        /// Ensures there is no concurrency issue using FieldReportParentContext
        /// </summary>
        /// <param name="entityFieldReportParentContext">The FieldReportParentContext</param>
        public void ValidateConcurrency(PJFRFieldReportParentContext entityFieldReportParentContext)
        {
            if (entityFieldReportParentContext == null)
            {
                throw new ArgumentNullException(nameof(entityFieldReportParentContext));
            }

            // The stored timestamp is reread by primary key so that the comparison is against the
            // current database row, not a value the caller supplied.
            var dbEntity = this._fieldReportParentContextRepository.Get(entityFieldReportParentContext.PrimaryKey);

            if (dbEntity == null)
            {
                // A missing report surfaces as InvalidOperationException here, unlike the
                // ServiceValidationException with RecordNotFound used by the other existence
                // checks.
                throw new InvalidOperationException(ValidationMessages.FieldReportDoesNotExist);
            }

            // The key passed on carries only Field_Report_Index; it is used just to fill RecordKey
            // in the error details.
            this.ValidateConcurrency(
                expectedDateTime: dbEntity.DateTimeStamp,
                actualDateTime: entityFieldReportParentContext.DateTimeStamp,
                fieldReportKey: new PJFRFieldReportKey()
                {
                    Field_Report_Index = entityFieldReportParentContext.Field_Report_Index
                });
        }

        /// <summary>
        /// Ensures there is no concurrency issue using field report parent context
        /// </summary>
        /// <param name="fieldReportParentContext">The field report parent context</param>
        /// <param name="dbFieldParentContext">The db field parent context</param>
        public void ValidateFieldReportParentContext(PJFRFieldReportParentContext fieldReportParentContext, PJFRFieldReportParentContext dbFieldParentContext)
        {
            if (fieldReportParentContext == null)
            {
                throw new ArgumentNullException(nameof(fieldReportParentContext));
            }

            if (dbFieldParentContext == null)
            {
                throw new ArgumentNullException(nameof(dbFieldParentContext));
            }

            // Only these four properties must match the stored row; DateTimeStamp is left out and
            // is checked by ValidateConcurrency instead.
            var properties = new List<string>() { nameof(fieldReportParentContext.Field_Report_Index), nameof(fieldReportParentContext.Job), nameof(fieldReportParentContext.Finalized), nameof(fieldReportParentContext.Row_ID) };

            // Properties are read from the runtime type of the submitted context, and the same
            // PropertyInfo is then applied to the database copy, so both objects must share that
            // type.
            PropertyInfo[] propertyInfos = fieldReportParentContext.GetType().GetProperties();

            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                if (properties.Contains(propertyInfo.Name))
                {
                    object valueDataBase = propertyInfo.GetValue(dbFieldParentContext, null);
                    object valueContext = propertyInfo.GetValue(fieldReportParentContext, null);

                    // Null on both sides counts as a match; a null stored value against a set
                    // submitted value, or any inequality under Equals, is a mismatch.
                    if ((valueDataBase == null && valueContext != null) || (valueDataBase != null && !valueDataBase.Equals(valueContext)))
                    {
                        var details = string.Format(CultureInfo.InvariantCulture, ValidationMessages.PropertyMatchFailure, propertyInfo.Name, valueDataBase?.ToString(), valueContext?.ToString());
                        // The first mismatching property throws, so at most one mismatch is
                        // reported per call.
                        throw new ServiceValidationException(details, (int)ValidationError.PropertyMatchFailure);
                    }
                }
            }
        }

        /// <summary>
        /// Ensures field report parent context is not null and exists in the db.
        /// </summary>
        /// <param name="fieldReportParentContext">The field report key</param>
        /// <exception cref="ServiceValidationException">The field report parent context is null</exception>
        /// <exception cref="ServiceValidationException">The field report parent context does not exist in the db.</exception>
        public void ValidateFieldReportParentContextExistsAndMatchesDB(PJFRFieldReportParentContext fieldReportParentContext)
        {
            // Unlike ValidateConcurrency, a null context here throws ServiceValidationException
            // with InvalidField, so the client gets a validation error rather than an argument
            // exception.
            if (fieldReportParentContext == null)
            {
                throw new ServiceValidationException(
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, typeof(PJFRFieldReportParentContext)),
                    (int)ValidationError.InvalidField);
            }

            var dbFieldReportParentContext = this._fieldReportParentContextRepository.Get(fieldReportParentContext.PrimaryKey);

            if (dbFieldReportParentContext == null)
            {
                // This message is formatted with CurrentCulture, while the neighbouring messages
                // use InvariantCulture, so the index text may vary with the server culture.
                throw new ServiceValidationException(
                        string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, $"{nameof(PJFRFieldReport.Field_Report_Index)} {fieldReportParentContext.PrimaryKey.Field_Report_Index}"),
                        (int)ValidationError.RecordNotFound)
                {
                    ErrorInfo =
                        {
                            { "RecordKey", fieldReportParentContext.PrimaryKey }
                        }
                };
            }

            // The row is known to exist by this point, so the comparison never receives a null
            // database copy.
            this.ValidateFieldReportParentContext(fieldReportParentContext, dbFieldReportParentContext);
        }

        /// <summary>
        /// Check to see if FieldReport exists and return error if not.
        /// </summary>
        /// <param name="key">The primary key of the FieldReport</param>
        /// <exception cref="ServiceValidationException">The key is null</exception>
        /// <exception cref="ServiceValidationException">The key should not be less than 1 where available</exception>
        /// <exception cref="ServiceValidationException">The FieldReport does not exist in the repository when expected</exception>
        public void FieldReportExists(PJFRFieldReportKey key)
        {
            PJFRFieldReport dbEntity;
            // The fetched entity is discarded; only the exceptions thrown along the way matter.
            this.FieldReportExists(key, out dbEntity);
        }

        /// <summary>
        /// Check to see if FieldReport exists and return error if not.
        /// </summary>
        /// <param name="frid">The field report id of the FieldReport</param>
        /// <exception cref="ServiceValidationException">The key should not be less than 1 where available</exception>
        /// <exception cref="ServiceValidationException">The FieldReport does not exist in the repository when expected</exception>
        public void FieldReportExists(double frid)
        {
            // Wraps the bare index in a key so the index rules and the lookup are the same as for
            // a key argument.
            this.FieldReportExists(new PJFRFieldReportKey() { Field_Report_Index = frid });
        }

        /// <summary>
        /// Check to see if FieldReport exists and return error if not.
        /// If the FieldReport exists then the DB entity is outputted.
        /// </summary>
        /// <param name="key">The primary key of the FieldReport</param>
        /// <param name="dbEntity">The FieldReport from the repository, if it exists</param>
        /// <exception cref="ServiceValidationException">The key is null</exception>
        /// <exception cref="ServiceValidationException">The key should not be less than 1 where available</exception>
        /// <exception cref="ServiceValidationException">The FieldReport does not exist in the repository when expected</exception>
        public void FieldReportExists(PJFRFieldReportKey key, out PJFRFieldReport dbEntity)
        {
            if (key == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, nameof(key)), (int)ValidationError.InvalidField);
            }

            // The out parameter is set before the index check so that it is assigned on every path
            // the compiler sees, including the throws below.
            dbEntity = null;
            // Index rules come from metadata: when the field is required the index must be at
            // least 1, and when a formatted maximum length is set, its invariant string must fit.
            // With no metadata for the field, every index passes.
            if (this.IsIndexValid(nameof(PJFRFieldReportKey.Field_Report_Index), key.Field_Report_Index) == false)
            {
                throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidGeneric, "Field Report Index"), (int)ValidationError.InvalidMinimumValue)
                {
                    ErrorInfo =
                    {
                        { "RecordKey", key }
                    }
                };
            }

            // The lookup runs only after the index passes, so an index such as 0 or -1 is rejected
            // without a repository call when the rules apply.
            dbEntity = this._fieldReportRepository.Get(key);
            if (dbEntity == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.InvariantCulture, ValidationMessages.DoesNotExist, "Field Report"), (int)ValidationError.RecordNotFound)
                {
                    ErrorInfo =
                        {
                            { "RecordKey", key }
                        }
                };
            }
        }

        /// <summary>
        /// Validate a ContactID
        /// </summary>
        /// <param name="contact">the contactID</param>
        /// <param name="propertyName">the property name</param>
        /// <param name="existenceFunction">the function to check an existing value in database that matches the ContactID, returns an error string</param>
        protected IEnumerable<string> ValidateContactID(ABContactKey contact, string propertyName, Func<ABContactKey, string, IEnumerable<string>> existenceFunction)
        {
            // Ignore any blank values, those will be caught by the required field validation as they shouldn't be sent up
            if (!string.IsNullOrWhiteSpace(contact?.Contact_ID))
            {
                // Contact IDs are checked against the AB_Contact metadata group whatever group
                // this validator was built with.
                var propMetaData = this._masterSQLMetaDataService.GetMetadataForGroup(MasterSQLMetaDataService.MetaDataAlias.AB_Contact);

                // Throws if the AB_Contact group has no Contact_ID entry; the indexer is used
                // directly.
                var abContactIdMetaData = propMetaData["Contact_ID"];

                // Compared to the unformatted maximum, so a raw ID of 11 characters fails when
                // that maximum is 10.
                if (contact?.Contact_ID.Length > abContactIdMetaData.UnformattedMaxLength)
                {
                    // A length failure returns at once, so the existence function is not called
                    // for an over-long ID.
                    return new string[]
                    {
                        string.Format(
                            CultureInfo.InvariantCulture,
                            ValidationMessages.InvalidFieldLength,
                            propertyName?.CamelCaseToSeparated(),
                            contact?.Contact_ID.Length,
                            abContactIdMetaData.UnformattedMaxLength)
                    };
                }

                // If no existence function is given, this returns null rather than an empty
                // sequence, so callers that enumerate the result must allow for null.
                return existenceFunction?.Invoke(contact, propertyName?.CamelCaseToSeparated());
            }

            // A blank or null contact yields no errors here; required-field validation is left to
            // report it.
            return Enumerable.Empty<string>();
        }

        /// <summary>
        /// Check to see if the entity exists. If the entity does exist return it.
        /// </summary>
        protected TEntity Exists(TEntityKey key, string indexName, Func<double> getIndex, string invalidMessage, bool minimumCheck)
        {
            if (key == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.InvalidKey, typeof(TEntity).Name), (int)ValidationError.InvalidField);
            }

            // Remains default when minimumCheck is true, because that path only asks Exists and
            // never loads the entity.
            TEntity entity = default(TEntity);
            bool isEntityInDatabase = false;

            // With minimumCheck true, both the index rules and the entity fetch are skipped; only
            // existence is tested, and the returned value is default(TEntity).
            if (!minimumCheck)
            {
                // getIndex is invoked only on this path, so it is not evaluated when minimumCheck
                // is true.
                if (!this.IsIndexValid(indexName, getIndex()))
                {
                    // invalidMessage is passed through string.Format with no arguments, so any
                    // braces in it must be escaped or the format call throws.
                    throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, invalidMessage), (int)ValidationError.InvalidMinimumValue)
                    {
                        ErrorInfo =
                        {
                            { "RecordKey", key }
                        }
                    };
                }

                isEntityInDatabase = this.IsEntityInDatabase(key, out entity);
            }
            else
            {
                isEntityInDatabase = this.IsEntityInDatabase(key);
            }

            if (!isEntityInDatabase)
            {
                throw new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.CurrentCulture, ValidationMessages.DoesNotExist, indexName), (int)ValidationError.RecordNotFound)
                    {
                        ErrorInfo =
                        {
                            { "RecordKey", key }
                        }
                    };
            }

            return entity;
        }

        /// <summary>
        /// Base validation to remove an observation
        /// </summary>
        /// <typeparam name="T">The entity type related to the observation</typeparam>
        /// <param name="getEntity">Method to try to get the entity related to the observation</param>
        /// <param name="getFieldReportIndex">Method to get the field report index from the entity</param>
        /// <param name="observationDeleteDto">The delete observation DTO</param>
        protected void ValidateRemoveObservation<T>(Func<double, T> getEntity, Func<T, double> getFieldReportIndex, PJFObservationDeleteDTO observationDeleteDto)
        {
            if (observationDeleteDto == null)
            {
                throw new ServiceValidationException(string.Empty, string.Empty, string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(PJFObservationDeleteDTO)), (int)ValidationError.InvalidField);
            }

            // Whatever getEntity returns goes straight to getFieldReportIndex; a missing
            // observation must be handled inside those delegates.
            var entity = getEntity(observationDeleteDto.ObservationIndex);
            var fieldReportIndex = getFieldReportIndex(entity);

            var fieldReportKey = new PJFRFieldReportKey() { Field_Report_Index = fieldReportIndex };
            // Loads the parent report so its Finalized flag and timestamp can be checked; this
            // throws if the index is invalid or the report is missing.
            this.FieldReportExists(fieldReportKey, out var dbFieldReport);

            // Removing an observation from a finalized report requires the finalize permission; on
            // a report that is not finalized, no permission is checked.
            if (dbFieldReport.Finalized == true)
            {
                this.ValidateCanFinalizeFieldReports(fieldReportKey);
            }

            // The permission check runs before the concurrency check, so a user without permission
            // gets the permission error even when the timestamp is stale.
            this.ValidateConcurrency(
                expectedDateTime: dbFieldReport.DateTimeStamp,
                actualDateTime: observationDeleteDto.FieldReportDateTimeStamp,
                fieldReportKey: fieldReportKey);
        }

        /// <summary>
        /// Ensures the current user is allowed to finalize field reports
        /// </summary>
        /// <param name="fieldReportKey">key</param>
        /// <exception cref="ServiceValidationException">user does not have permissions to finalize field report</exception>
        protected void ValidateCanFinalizeFieldReports(PJFRFieldReportKey fieldReportKey)
        {
            // Task names must match the role provider's task text exactly; the same string is
            // repeated in UserAuthTasks below and the two must stay in step.
            if (!this._rolesProviderService.AuthorizeForCurrentUser("MP > Finalize Field Reports"))
            {
                var ex = new ServiceValidationException(string.Empty, string.Empty,
                    string.Format(CultureInfo.InvariantCulture, ValidationMessages.FieldReportFinalizeUserPermission), (int)ValidationError.FieldReportFinalizePermission);
                ex.ErrorInfo.Add("RecordKey", fieldReportKey);
                string[] userAuthTasks = { "MP > Finalize Field Reports" };
                // Lists the missing task so the client can tell the user which permission is
                // needed.
                ex.ErrorInfo.Add("UserAuthTasks", userAuthTasks);
                throw ex;
            }
        }

        /// <summary>
        /// Ensures PJFRFieldReport.DateTimeStamp does not change.
        /// </summary>
        /// <param name="expectedDateTime">Expected DateTime</param>
        /// <param name="fieldReportKey">The field report key</param>
        /// <param name="actualDateTime">The dateTime you are testing</param>
        /// <exception cref="ServiceValidationException">The DateTimeStamp does not match the DbDateTimeStamp</exception>
        private void ValidateConcurrency(DateTime expectedDateTime, DateTime actualDateTime, PJFRFieldReportKey fieldReportKey)
        {
            // DateTime.Equals compares ticks only, so two stamps with the same ticks but a
            // different Kind still count as equal.
            if (!expectedDateTime.Equals(actualDateTime))
            {
                throw new ServiceValidationException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ConcurrencyFieldReport, nameof(PJFRFieldReport)), (int)ValidationError.ChangeConflict)
                {
                    // Both timestamps go into ErrorInfo so the client can see which version it
                    // held and which one is current.
                    ErrorInfo =
                    {
                        { "RecordKey", fieldReportKey},
                        { "ExpectedDateTimeStamp", expectedDateTime},
                        { "ActualDateTimeStamp", actualDateTime }
                    }
                };
            }
        }
    }
}
