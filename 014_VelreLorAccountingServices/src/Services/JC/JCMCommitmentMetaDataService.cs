/*
 * Builds a metadata map for the JCMCommitment entity, keyed by property name, by reflecting over
 * its public properties and asking the commitment repository for each field's defined length. Each
 * entry records the property's type name and uses that length as both the formatted and the
 * unformatted maximum. Job is marked required and PrimaryKey not required. JCValidator's
 * constructor calls CreateMetadata once and keeps the resulting dictionary for its field rules.
 */
namespace VelreLor.AccountingServices.Services.JC
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using AccountingCore.Entities;
    using AccountingCore.Interfaces;
    using AccountingCore.Metadata;
    using Interfaces.Service.JC.MetaData;

    /// <summary>
    /// Holds meta data for commitments
    /// </summary>
    public class JCMCommitmentMetaDataService : IJCMCommitmentMetaDataService, Interfaces.Service.Common.MetaData.IMetaDataService
    {
        #region Fields

        private readonly IJCMCommitmentRepository _jcmCommitmentRepository;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="JCMCommitmentMetaDataService" /> class.
        /// </summary>
        /// <param name="commitmentRepository">The job cost commitment repository.</param>
        /// <exception cref="System.ArgumentNullException">commitmentRepository</exception>
        public JCMCommitmentMetaDataService(IJCMCommitmentRepository commitmentRepository)
        {
            _jcmCommitmentRepository = commitmentRepository ?? throw new ArgumentNullException(nameof(commitmentRepository));
        }

        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Creates the meta data.
        /// </summary>
        /// <returns>Dictionary of PropertyMetaData. Key is property name. Object is property's meta data.</returns>
        public Dictionary<string, PropertyMetadata> CreateMetadata()
        {
            Dictionary<string, PropertyMetadata> temp = new Dictionary<string, PropertyMetadata>();

            foreach (PropertyInfo p in typeof(JCMCommitment).GetProperties())
            {
                // Gives the full type name, for example "System.String" for a string property.
                string type = p.PropertyType.ToString();
                // Makes one repository lookup per property, so the cost grows with the entity's
                // property count.
                int formattedMaxLength = _jcmCommitmentRepository.GetFieldDef(p.Name).FieldLength;
                // Both limits take the same value, so a field length of 10 yields 10 for each.
                int unformattedMaxLength = formattedMaxLength;

                var metaData = new PropertyMetadata
                {
                    Name = p.Name,
                    FieldType = type,
                    FormattedMaxLength = formattedMaxLength,
                    UnformattedMaxLength = unformattedMaxLength
                };

                // For all other properties RequiredField stays null, and JCValidator then adds no
                // required-value rule for them.
                switch (p.Name)
                {
                    case "Job":
                        metaData.RequiredField = true;
                        break;

                    case "PrimaryKey":
                        metaData.RequiredField = false;
                        break;
                }

                // Keys are the bare property names, so JCValidator lookups such as
                // MetadataDict["Job"] find the entry.
                temp.Add(p.Name, metaData);
            }

            return temp;
        }

        #endregion Public methods
    }
}
