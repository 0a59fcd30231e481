using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingServices.Services.Common.MetaData;
using VelreLor.AccountingServices.Services.Common.Validator;
using System.Globalization;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    /// <summary>
    /// Contains validation methods that are common for all PJF entities
    /// </summary>
    /// <typeparam name="TEntity">Entity that the validator is validating</typeparam>
    /// <typeparam name="TEntityKey">Key to the entity</typeparam>
    public abstract class PJValidatorBase<TEntity, TEntityKey> : MetadataValidator<TEntity>, IPJFRValidator<TEntity, TEntityKey>
        where TEntity : IEntityBase<TEntityKey>
    {
        /// <summary>
        /// Overwritten on every IsIndexValid call, so it holds only the rules for the most recent
        /// field; this is not safe when one instance is shared across threads.
        /// </summary>
        private List<ValidatorRule<double>> _indexRules;

        /// <summary>
        /// Initializes a new instance of the <see cref="PJValidatorBase{TEntity, TEntityKey}" /> class
        /// </summary>
        /// <param name="service">Instance of the <see cref="IMasterSQLMetaDataService"/> DataService</param>
        /// <param name="repository">The entity repository instance</param>
        /// <param name="metadataGroupAlias">metaDataGroup alias</param>
        protected PJValidatorBase(IMasterSQLMetaDataService service, IEnhancedRepository<TEntity, TEntityKey> repository, MasterSQLMetaDataService.MetaDataAlias metadataGroupAlias)
            : base(service, metadataGroupAlias)
        {
            // Unlike the derived constructor, this passes a formatted message where
            // ArgumentNullException expects a parameter name, so ParamName holds that text.
            this.EntityRepository = repository ?? throw new ArgumentNullException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(repository)));
        }

        /// <summary>
        /// Gets the repository for TEntity
        /// </summary>
        protected IEnhancedRepository<TEntity, TEntityKey> EntityRepository { get; }

        /// <summary>
        /// Validate if two entities have the same date time stamp.
        /// </summary>
        /// <param name="dbDateTime">Database entity to compare</param>
        /// <param name="entityDateTime">The entity to compare with the database</param>
        /// <returns><c>true</c> if the two entities have the same date time stamp, <c>false</c> otherwise</returns>
        public bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime)
        {
            // Equal ticks mean equal stamps; Kind is ignored.
            return dbDateTime.Equals(entityDateTime);
        }

        /// <summary>
        /// Validate if two entities have the same date time stamp.
        /// </summary>
        /// <param name="dbEntity">Database entity to compare</param>
        /// <param name="entity">The entity to compare with the database</param>
        /// <returns><c>true</c> if the two entities have the same date time stamp, <c>false</c> otherwise or is null</returns>
        public bool IsEntityConcurrent(TEntity dbEntity, TEntity entity)
        {
            if (entity == null || dbEntity == null)
            {
                return false;
            }

            // assumes the date time stamp property is called DateTimeStamp
            var typeOfT = typeof(TEntity);
            // If TEntity has no DateTimeStamp property, GetProperty returns null and the GetValue
            // call below throws NullReferenceException.
            var dateTimeStamp = typeOfT.GetProperty("DateTimeStamp");

            var dbEntityTimestamp = dateTimeStamp.GetValue(dbEntity, null);
            var entityTimestamp = dateTimeStamp.GetValue(entity, null);

            // Compares boxed values with Equals; a null stored timestamp throws here.
            return dbEntityTimestamp.Equals(entityTimestamp);
        }

        /// <summary>
        /// Validate if two entities have the same date time stamp.
        /// </summary>
        /// <param name="dbEntity">Database entity to compare</param>
        /// <param name="entity">The entity to compare with the database</param>
        /// <returns><c>true</c> if the two entities have the same date time stamp, <c>false</c> otherwise or is null</returns>
        public bool IsEntityConcurrent(object dbEntity, object entity)
        {
            if (entity == null || dbEntity == null)
            {
                return false;
            }

            // assumes the date time stamp property is called DateTimeStamp
            PropertyInfo dateTimeStampDb = dbEntity.GetType().GetProperty("DateTimeStamp");
            // Each object is reflected on its own type, so the two may be different types as long
            // as each has a DateTimeStamp property.
            PropertyInfo dateTimeStampEntity = entity.GetType().GetProperty("DateTimeStamp");

            // The casts throw if either property is not a DateTime or is null.
            var dbEntityTimestamp = (DateTime)dateTimeStampDb.GetValue(dbEntity, null);
            var entityTimestamp = (DateTime)dateTimeStampEntity.GetValue(entity, null);

            return dbEntityTimestamp.Equals(entityTimestamp);
        }

        /// <summary>
        /// Determines if the an entity exists in the database with the specified key
        /// </summary>
        /// <param name="key">The key to the entity in the database</param>
        /// <returns>Returns true if entity is found in database</returns>
        public bool IsEntityInDatabase(TEntityKey key)
        {
            return this.EntityRepository.Exists(key);
        }

        /// <summary>
        /// Determines if the an entity exists in the database with the specified key and returns the db entity.
        /// </summary>
        /// <param name="key">The key to the entity in the database</param>
        /// <param name="dbEntity">The entity from the database</param>
        /// <returns>Returns true if entity is found in database</returns>
        public bool IsEntityInDatabase(TEntityKey key, out TEntity dbEntity)
        {
            dbEntity = this.EntityRepository.Get(key);
            return dbEntity != null;
        }

        /// <summary>
        /// Determines if the value is valid based on the metadata
        /// </summary>
        /// <param name="fieldName">Name of the property</param>
        /// <param name="value">The value to test</param>
        /// <returns>Returns true if the field passes the test</returns>
        public bool IsIndexValid(string fieldName, double value)
        {
            // A null rule list, meaning no metadata for the field, is treated as valid.
            this._indexRules = this.GetRulesForIndexMetaData(fieldName);
            bool valid = true;

            //_indexRules is null if no metadata exists for inputted field
            if (this._indexRules != null)
            {
                valid = this._indexRules.All(r => r.Test(value));
            }

            return valid;
        }

        /// <summary>
        /// Determines if the DateTimeStamp between the db entity and the submitted entity is readonly for Updates
        /// </summary>
        /// <param name="dbEntity">The entity from the database</param>
        /// <param name="entity">The entity that was submitted</param>
        /// <param name="propertyName">The name of the date time stamp property</param>
        /// <returns>Returns an empty collection if there is no error, otherwise the error messages</returns>
        public IEnumerable<string> ValidateDateTimeStamp(TEntity dbEntity, TEntity entity, string propertyName)
        {
            if (dbEntity == null)
            {
                throw new ArgumentNullException(nameof(dbEntity));
            }

            if (entity == null)
            {
                throw new ArgumentNullException(nameof(entity));
            }

            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            PropertyInfo property = entity.GetType().GetProperty(propertyName);
            var errors = new List<string>();

            // The property is found on the submitted entity's runtime type and also read from the
            // database entity, so both must be of that type.
            object dbEntityProperty = property.GetValue(dbEntity, null);
            object entityProperty = property.GetValue(entity, null);

            if (dbEntityProperty != null && entityProperty != null)
            {
                // Compares by ticks; Kind is ignored.
                if ((DateTime)dbEntityProperty != (DateTime)entityProperty)
                {
                    errors.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ReadonlyField, property.Name, dbEntityProperty, entityProperty));
                }
            }
            else if (dbEntityProperty != entityProperty)
            {
                errors.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.ReadonlyField, property.Name, dbEntityProperty, entityProperty));
            }

            return errors;
        }

        /// <summary>
        /// Determines if the value is within the max length based on the metadata
        /// </summary>
        /// <param name="fieldName">Name of the property</param>
        /// <param name="value">The value to test</param>
        /// <returns>Returns true if the field passes the test</returns>
        public bool IsValueWithinMaxLength(string fieldName, string value)
        {
            var rules = this.GetRulesForMaxLengthMetaData(fieldName);
            var valid = true;

            // rules is null if no metadata exists for inputted field
            if (rules != null)
            {
                // An empty rule list passes, since All over no elements is true.
                valid = rules.All(r => r.Test(value));
            }

            return valid;
        }

        /// <summary>
        /// Validates the index against the substituted metadata.
        /// If no metadata was found in the database, a collection of rules is not returned.
        /// </summary>
        /// <param name="fieldName">Name of the field</param>
        /// <returns>Returns an enumerable of rules if metadata is found, or null if no metadata found in database</returns>
        private List<ValidatorRule<double>> GetRulesForIndexMetaData(string fieldName)
        {
            var rules = new List<ValidatorRule<double>>();
            // Throws KeyNotFoundException if MetadataDict is a standard dictionary and the field
            // is absent; the null return below covers only a key that is present but mapped to
            // null.
            PropertyMetadata metadata = this.MetadataDict[fieldName];

            if (metadata == null)
            {
                return null;
            }

            if (metadata.RequiredField.HasValue)
            {
                if (metadata.RequiredField.Value)
                {
                    // Only a required field gets a lower bound of 1; for an optional field 0 and
                    // negative values pass this step.
                    rules.Add(new ValidatorRule<double>()
                    {
                        Test = i => i >= 1,
                        Message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.Invalid, fieldName),
                    });
                }
            }

            if (metadata.FormattedMaxLength.HasValue)
            {
                rules.Add(new ValidatorRule<double>()
                {
                    Test = i => i.ToString(CultureInfo.InvariantCulture).Length <= metadata.FormattedMaxLength,
                    Message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.OutOfRange, fieldName),
                });
            }

            return rules;
        }

        /// <summary>
        /// Checks the max length for an inputted field against the substituted metadata.
        /// If no metadata was found in the database, a collection of rules is not returned.
        /// </summary>
        /// <param name="fieldName">Name of the field</param>
        /// <returns>Returns an enumerable of rules if metadata is found, or null if no metadata found in database</returns>
        private List<ValidatorRule<object>> GetRulesForMaxLengthMetaData(string fieldName)
        {
            var rules = new List<ValidatorRule<object>>();
            PropertyMetadata metadata = this.MetadataDict[fieldName];

            if (metadata == null)
            {
                return null;
            }

            if (metadata.FormattedMaxLength.HasValue)
            {
                rules.Add(new ValidatorRule<object>()
                {
                    Test = i => i == null || i.ToString().Length <= metadata.FormattedMaxLength,
                    Message = string.Format(CultureInfo.CurrentCulture, ValidationMessages.OutOfRange, fieldName),
                });
            }

            return rules;
        }
    }
}
