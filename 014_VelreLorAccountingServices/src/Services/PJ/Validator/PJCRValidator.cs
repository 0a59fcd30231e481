using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.PJ.Validator;
using VelreLor.AccountingServices.Services.Common.Validator;

namespace VelreLor.AccountingServices.Services.PJ.Validator
{
    public class PJCRValidator<TEntity, TEntityKey> : IPJCRValidator<TEntity, TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        private readonly IRepository<TEntity, TEntityKey> repository;
        private List<ValidatorRule<double>> _indexRules;

        /// <summary>
        /// CRValidator constructor 
        /// </summary>
        /// <param name="service">IMetaDataService</param>
        /// <param name="repository">IRepository</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public PJCRValidator(IMetaDataService service, IRepository<TEntity, TEntityKey> repository)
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
            // Metadata is captured once here, so every rule built later reads this snapshot.
            MetadataDict = service.CreateMetadata();
        }

        public Dictionary<string, PropertyMetadata> MetadataDict { get; }

        /// <summary>
        /// IsEntityConcurrent
        /// </summary>
        /// <param name="dbDateTime">DateTime</param>
        /// <param name="entityDateTime">DateTime</param>
        /// <returns>True or False</returns>
        public bool IsEntityConcurrent(DateTime dbDateTime, DateTime entityDateTime)
        {
            // Only an exact timestamp match counts as concurrent.
            if (dbDateTime.Equals(entityDateTime))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// IsEntityInDatabase
        /// </summary>
        /// <param name="key">Primary key of the entity</param>
        /// <returns>True or False</returns>
        public bool IsEntityInDatabase(TEntityKey key)
        {
            var rules = GetRepositoryRules();
            var isValid = true;
            if (rules != null)
            {
                isValid = rules.All(r => r.Test(key));
            }

            return isValid;
        }

        /// <summary>
        /// IsIndexValid
        /// </summary>
        /// <param name="fieldName">fieldName</param>
        /// <param name="value">value</param>
        /// <returns>True or False</returns>
        public bool IsIndexValid(string fieldName, double value)
        {
            // Rebuilt on every call and kept in a shared field, so one instance should not be used
            // from several threads at once.
            _indexRules = GetRulesForIndexMetaData(fieldName);
            var isValid = true;
            if (_indexRules != null)
            {
                isValid = _indexRules.All(r => r.Test(value));
            }

            return isValid;
        }

        /// <summary>
        /// IsFieldValid
        /// </summary>
        /// <param name="fieldName">Column Name</param>
        /// <param name="value">value</param>
        /// <returns>True or False</returns>
        public bool IsFieldValid(string fieldName, string value)
        {
            var rules = this.GetRulesForMetaData<string>(fieldName);
            var isValid = true;
            if (rules != null)
            {
                isValid = rules.All(r => r.Test(value));
            }

            return isValid;
        }

        /// <summary> 
        /// Returns a list of rules for the repository. Checks if the entity
        /// exists in the repository 
        /// </summary>
        /// <returns>A list of objects</returns>
        private List<ValidatorRule<TEntityKey>> GetRepositoryRules()
        {
            var rules = new List<ValidatorRule<TEntityKey>>
            {
                new ValidatorRule<TEntityKey>
                {
                    Test = key => repository.Get(key) != null,
                    Message = "Entity does not exist"
                }
            };
            return rules;
        }

        /// <summary>
        /// Returns a list of rules on the default types of a index from the metadata dict. 
        /// If fieldName is empty or if there are no rules return null, otherwise return a list 
        /// of validator rule admendments corresponding to the set rules for required field and 
        /// max length. 
        /// </summary>
        /// <param name="fieldName">Name of the key in the metadata dict to return the rules for</param>
        /// <returns>A list of objects</returns>
        /// 
        private List<ValidatorRule<double>> GetRulesForIndexMetaData(string fieldName)
        {
            var rules = new List<ValidatorRule<double>>();
            // An unknown field name throws here; null is returned only when the stored metadata
            // itself is null.
            var metadata = MetadataDict[fieldName];
            if (metadata == null)
            {
                return null;
            }

            if (metadata.RequiredField != null)
            {
                var required = metadata.RequiredField.Value;
                if (required)
                {
                    var requiredRule = new ValidatorRule<double>
                    {
                        Test = i => i >= 1,
                        Message = $"Invalid {fieldName}"
                    };
                    rules.Add(requiredRule);
                }
            }

            if (metadata.FormattedMaxLength != null)
            {
                var maxLength = metadata.FormattedMaxLength.Value;
                var maxLengthRule = new ValidatorRule<double>
                {
                    Test = i => i.ToString(CultureInfo.InvariantCulture).Length <= maxLength,
                    Message = fieldName + " out of range"
                };
                rules.Add(maxLengthRule);
            }

            return rules;
        }

        /// <summary>
        /// Returns a list of rules on the default types of a morphed type metadata -> TMetadata. 
        /// Only Applies the string type metadata to the string pattern matching. If fieldName is empty
        /// or if there are no rules returns null, otherwise returns a list of validator rule admendments 
        /// corresponding to the set rules for required field, max length, and pattern matching. 
        /// </summary>
        /// <typeparam name="TMetadata">Any default type or class object</typeparam>
        /// <param name="fieldName">Name of the key in the metadata dict to return the rules for</param>
        /// <returns>A list of objects</returns>
        private List<ValidatorRule<TMetadata>> GetRulesForMetaData<TMetadata>(string fieldName)
        {
            var rules = new List<ValidatorRule<TMetadata>>();
            var metadata = MetadataDict[fieldName];
            if (metadata == null)
            {
                return null;
            }

            if (metadata.RequiredField != null)
            {
                var required = metadata.RequiredField.Value;
                // Required applies only to string values; other TMetadata types get no required
                // rule.
                if (required && typeof(TMetadata) == typeof(string))
                {
                    var requiredRule = new ValidatorRule<TMetadata>
                    {
                        Test = i => !string.IsNullOrWhiteSpace(i as string),
                        Message = $"Invalid {fieldName}"
                    };
                    rules.Add(requiredRule);
                }
            }

            if (metadata.FormattedMaxLength != null && typeof(TMetadata) == typeof(string))
            {
                var maxLengthRule = new ValidatorRule<TMetadata>
                {
                    Test = i => ValidateMaxLength(i as string, metadata),
                    Message = fieldName + " out of range"
                };
                rules.Add(maxLengthRule);
            }

            return rules;
        }

        /// <summary>
        /// Validates the max length. 
        /// </summary>
        /// <param name="val">The value.</param>
        /// <param name="metadata">The metadata.</param>
        /// <returns></returns>
        private bool ValidateMaxLength(string val, PropertyMetadata metadata)
        {
            // Null and empty pass, leaving emptiness to the required rule.
            if (string.IsNullOrEmpty(val))
            {
                return true;
            }

            // Called only after FormattedMaxLength was found non-null when the rule was built; the
            // rule is used right after, in the same call.
            var maxLength = metadata.FormattedMaxLength.Value;
            return (val as string).ToString(CultureInfo.InvariantCulture).Length <= maxLength;
        }

    }
}
