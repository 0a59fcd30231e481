namespace VelreLor.AccountingServices.Services.JC.Validator
{
    using AccountingCore.Interfaces;
    using AccountingCore.Metadata;
    using AccountingServices.Properties;
    using Common.Validator;
    using Interfaces.Service.Common.MetaData;
    using Interfaces.Service.JC.Validator;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// This is the base validator class. It contains all the common validation logic
    /// that can be reused for any validations. 
    /// </summary>
    /// <typeparam name="TEntity">The entity type to be validated.</typeparam>
    /// <typeparam name="TEntityKey">The entity key type to be validated.</typeparam>
    public class JCValidator<TEntity, TEntityKey> : IJCValidator<TEntity, TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        #region Fields

        private readonly Dictionary<string, PropertyMetadata> _metadataDict;
        private readonly IRepository<TEntity, TEntityKey> repository;
        private List<ValidatorRule<double>> _indexRules;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="JCValidator{TEntity, TEntityKey}" /> class.
        /// </summary>
        /// <param name="service">Metada Service.</param>
        /// <param name="repository">The repository.</param>
        /// <exception cref="System.ArgumentNullException">
        /// service
        /// or
        /// repository
        /// </exception>
        public JCValidator(IMetaDataService service, IRepository<TEntity, TEntityKey> repository) 
        {
            if (service == null)
            {
                throw new ArgumentNullException(nameof(service));
            }

            if (repository == null)
            {
                throw new ArgumentNullException(nameof(repository));
            }

            this.repository = repository;

            // Metadata is built once per validator instance; the field rules read it on every
            // check, and later changes to the service are not seen.
            _metadataDict = service.CreateMetadata();
        }
        #endregion Constructors

        #region IJCValidator<TEntity, TEntityKey> methods

        /// <summary>
        /// Gets the metadata dictionary.
        /// </summary>
        /// <value>
        /// The metadata dictionary.
        /// </value>
        public Dictionary<string, PropertyMetadata> MetadataDict
        {
            get
            {
                return _metadataDict;
            }
        }

        /// <summary>
        /// Determines whether the entity is concurrent.
        /// </summary>
        /// <param name="dbDateTime">The database date time.</param>
        /// <param name="entityDateTime">The entity date time.</param>
        /// <returns>
        ///   <c>true</c> if the database and entity dates are the same; otherwise <c>false</c>.
        /// </returns>
        public bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime)
        {
            // Exact equality, so any difference in ticks or Kind means the entity is not
            // concurrent.
            if (dbDateTime.Equals(entityDateTime))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Verifies whether the entity exists in the database.
        /// </summary>
        /// <param name="key">Business entity key</param>
        /// <returns>
        /// True/false value indicating whether the entity exists in the database.
        /// </returns>
        public bool IsEntityInDatabase(TEntityKey key)
        {
            // The rule list is rebuilt on each call and always holds one rule, so this is a single
            // repository Get; the null check never fails.
            var repoRules = GetRepositoryRules();
            bool result = true;

            if (repoRules != null)
            {
                result = repoRules.All(r => r.Test(key));
            }

            return result;
        }

        /// <summary>
        /// Verifies whether the entity index is valid.
        /// </summary>
        /// <param name="fieldName">Metadata field name</param>
        /// <param name="value">Field's value to check</param>
        /// <returns>
        /// True/false value indicating that the field is valid given the specified metadata rules.
        /// </returns>
        public bool IsIndexValid(string fieldName, double value)
        {
            // Rules are stored in a field, so concurrent calls on one instance overwrite each
            // other's list.
            _indexRules = GetRulesForIndexMetaData(fieldName);
            bool result = true;

            if (_indexRules != null)
            {
                // All of an empty list is true, so a field with no rules is always valid.
                result = _indexRules.All(r => r.Test(value));
            }

            return result;
        }

        /// <summary>
        /// Verifies whether the field's value is valid.
        /// </summary>
        /// <param name="fieldName">Metadata field name</param>
        /// <param name="value">Field's value to check</param>
        /// <returns>
        /// True/false value indicating that the field is valid given the specified metadata rules.
        /// </returns>
        public bool IsFieldValid(string fieldName, string value)
        {
            var rules = GetRulesForMetaData<string>(fieldName);
            bool result = true;

            if (rules != null)
            {
                result = rules.All(r => r.Test(value));
            }

            return result;
        }
        #endregion IJCValidator<TEntity, TEntityKey> methods

        #region private methods

        /// <summary>
        /// Gets the rules for the repository.
        /// </summary>
        /// <returns>A list of validation rules as <see cref="ValidatorRule{T}"/> objects.</returns>
        private List<ValidatorRule<TEntityKey>> GetRepositoryRules()
        {
            return new List<ValidatorRule<TEntityKey>>
            {
                new ValidatorRule<TEntityKey>
                {
                    Test = key => repository.Get(key) != null,
                    Message = "Entity does not exist",
                }
            };
        }

        /// <summary>
        /// Gets the index rules for meta data.
        /// </summary>
        /// <param name="fieldName">Metadata field name</param>
        /// <returns>A list of validation rules as <see cref="ValidatorRule{T}"/> objects.</returns>
        private List<ValidatorRule<double>> GetRulesForIndexMetaData(String fieldName)
        {
            var rules = new List<ValidatorRule<double>>();
            // The indexer throws KeyNotFoundException for an unknown field name, so the null
            // branch only runs when the stored metadata itself is null.
            var metadata = MetadataDict[fieldName];

            if (metadata == null)
            {
                return null;
            }

            if (metadata.RequiredField != null)
            {
                if ((bool)metadata.RequiredField)
                {
                    rules.Add(
                        new ValidatorRule<double>
                        {
                            Test = i => i >= 1,
                            Message = "Invalid " + fieldName,
                        }
                    );
                }
            }

            if (metadata.FormattedMaxLength != null)
            {
                rules.Add(
                    new ValidatorRule<double>
                    {
                        Test = i => i.ToString(CultureInfo.InvariantCulture).Length <= (int)metadata.FormattedMaxLength,
                        Message = fieldName + " out of range",
                    }
                );
            }

            return rules;
        }

        /// <summary>
        /// Gets the rules for string meta data.
        /// </summary>
        /// <param name="fieldName">Metadata field name</param>
        /// <returns>A list of validation rules as <see cref="ValidatorRule{T}"/> objects.</returns>
        private List<ValidatorRule<TMetadata>> GetRulesForMetaData<TMetadata>(String fieldName)
        {
            var rules = new List<ValidatorRule<TMetadata>>();
            var metadata = MetadataDict[fieldName];

            if (metadata == null)
            {
                return null;
            }

            if (metadata.RequiredField != null)
            {
                // Rules apply only when TMetadata is string; for any other type the list stays
                // empty and every value is valid.
                if ((bool)metadata.RequiredField && typeof(TMetadata) == typeof(string))
                {
                    rules.Add(
                        new ValidatorRule<TMetadata>
                        {
                            Test = i => !string.IsNullOrWhiteSpace(i as string),
                            Message = "Invalid " + fieldName,
                        }
                    );
                }
            }

            if (metadata.FormattedMaxLength != null && typeof(TMetadata) == typeof(string))
            {
                rules.Add(
                    new ValidatorRule<TMetadata>
                    {
                        Test = i => ((i as string) == null || (i as string).ToString(CultureInfo.InvariantCulture).Length <= (int)metadata.FormattedMaxLength),
                        Message = fieldName + " out of range",
                    }
                );
            }

            return rules;
        }
        #endregion private methods
    }
}
