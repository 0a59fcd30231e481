using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.Interfaces.Service.Common.MetaData;
using VelreLor.AccountingServices.Interfaces.Service.EQ.Validator;
using VelreLor.AccountingServices.Services.Common.Validator;

namespace VelreLor.AccountingServices.Services.EQ.Validator
{
    public class EQValidator<TEntity, TEntityKey> : IEQValidator<TEntity, TEntityKey> where TEntity : IEntityBase<TEntityKey>
    {
        private readonly IRepository<TEntity, TEntityKey> repository;
        private List<ValidatorRule<double>> _indexRules;

        /// <summary>
        /// EqValidator constructor 
        /// </summary>
        /// <param name="service">IMetaDataService</param>
        /// <param name="repository">IRepository</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public EQValidator(IMetaDataService service, IRepository<TEntity, TEntityKey> repository)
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
            // Metadata is built once at construction; later changes to the metadata source are not
            // seen by this instance.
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
            // Exact equality is required; any difference in ticks or Kind-adjusted value counts as
            // not concurrent.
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
                // The only repository rule is a Get lookup, so existence means Get returned
                // non-null for the key.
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
            // The rules are stored in a field and replaced on each call, so concurrent calls on
            // one instance share this state.
            _indexRules = GetRulesForIndexMetaData(fieldName);
            var isValid = true;
            if (_indexRules != null)
            {
                // All on an empty list is true, so a field with no required flag and no maximum
                // length always passes.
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
                // A null value passes the maximum-length rule but fails the required rule when the
                // field is required.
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
            // The indexer throws KeyNotFoundException for an unknown field name; the null check
            // only covers a key stored with a null value.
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
                // The required rule applies only when TMetadata is string; for other types a
                // required field gets no rule.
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
                var maxLength = metadata.FormattedMaxLength.Value;
                var maxLengthRule = new ValidatorRule<TMetadata>
                {
                    Test = i => (i as string) == null || (i as string).ToString(CultureInfo.InvariantCulture).Length <= maxLength,
                    Message = fieldName + " out of range"
                };
                rules.Add(maxLengthRule);
            }

            return rules;
        }
    }
}
