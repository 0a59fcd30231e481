namespace VelreLor.AccountingServices.Services.CN.MetaData
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Unity;
    using VelreLor.AccountingCore.Metadata;
    using VelreLor.AccountingServices.Services.Common.MetaData;
    using Sage.Data.ELNETIA.Transactional;

    /// <summary>
    /// Class that contains common methods for Metadata class
    /// </summary>
    public abstract class MetaDataBase : MetaDataServiceBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MetaDataBase"/> class.
        /// </summary>
        /// <param name="container">Unity container object</param>
        protected MetaDataBase(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Gets entity type
        /// </summary>
        protected abstract Type EntityType { get; }

        /// <summary>
        /// Gets function to get field definition
        /// </summary>
        protected abstract Func<string, FieldDef> FieldDefinition { get; }

        /// <summary>
        /// Gets function to get combo items
        /// </summary>
        protected abstract Func<string, IEnumerable<ItemAlpha>> ComboItems { get; }

        /// <summary>
        /// Gets extended metadata definitinos (Custom descriptions, visibility etc)
        /// </summary>
        protected abstract Dictionary<string, FieldDefinitionExt> FieldDefinitionExtList { get; } // Needs to be populated in derived classe(s)

        /// <summary>
        /// Func to return human readable description when constructing PropertyMetaData
        /// </summary>
        /// <param name="propertyName">Property name</param>
        /// <returns>human readable description</returns>
        protected abstract string GetHumanReadableDescription(string propertyName);

        /// <summary>
        /// Returns the list of Property Meta Data
        /// </summary>
        /// <returns>Property metadata object containing all property information</returns>
        public Dictionary<string, PropertyMetadata> CreateMetadata()
        {
            // Entries are keyed by property name; GetProperties does not return duplicate names
            // for one type, so Add will not collide.
            Dictionary<string, PropertyMetadata> propMetadataList = new Dictionary<string, PropertyMetadata>();
            // The abstract property is read once, and the same dictionary is used for every
            // property.
            var propMetadataExtended = this.FieldDefinitionExtList;


            foreach (PropertyInfo property in EntityType.GetProperties())
            {
                // Every public property is looked up by name with empty first and second
                // arguments.
                var fieldDefinition = GetFieldDefinition(string.Empty, string.Empty, this.FieldDefinition, property.Name);
                var propertyMetadata = CreateMetaData(property, fieldDefinition);
                // Only properties found in the extended list get visibility, formats and pick
                // lists; the rest keep the defaults from CreateMetaData.
                PopulateMetaData(property, fieldDefinition, propertyMetadata, propMetadataExtended);
                propMetadataList.Add(property.Name, propertyMetadata);
            }

            return propMetadataList;
        }

        /// <summary>
        /// Creates new Property Meta Data 
        /// </summary>
        /// <param name="property">property information</param>
        /// <param name="fieldDef">field definition</param>
        /// <returns>bulk property meta data</returns>
        private PropertyMetadata CreateMetaData(PropertyInfo property, FieldDef fieldDef)
        {
            // A field length of zero means "use the default width"; for example, length 0 with
            // width 10 gives 10 for both max lengths.
            int fieldLength = fieldDef.FieldLength == 0 ? fieldDef.DefaultWidth : fieldDef.FieldLength;

            PropertyMetadata propertyMetadata = new PropertyMetadata
            {
                Name = property.Name,
                FieldType = property.PropertyType.ToString(),
                FormattedMaxLength = fieldLength,
                UnformattedMaxLength = fieldLength,
                FieldLabel = GetHumanReadableDescription(property.Name)
            };
            return propertyMetadata;
        }

        /// <summary>
        /// Populates bulk field information
        /// </summary>
        /// <param name="property">property information</param>
        /// <param name="fieldDef">field definition</param>
        /// <param name="metaData">property metadata</param>
        /// <param name="fieldDefnExtList">extended field information</param>
        private void PopulateMetaData(PropertyInfo property, FieldDef fieldDef, PropertyMetadata metaData, Dictionary<string, FieldDefinitionExt> fieldDefnExtList)
        {
            if (fieldDefnExtList.ContainsKey(property.Name))
            {
                var metaDataEntity = fieldDefnExtList[property.Name];
                metaData.Visible = metaDataEntity.Visible;
                metaData.ReadOnly = metaDataEntity.ReadOnly;

                // The order matters. The custom description runs before formatting, and formatting
                // can replace the lengths set in CreateMetaData.
                PopulateNumberType(fieldDef, metaData, metaDataEntity);

                PopulateCustomDescription(metaData, metaDataEntity);

                PopulateFormattingInfo(property, metaData, metaDataEntity);

                // This writes back into the shared extended definition, not into the metadata, so
                // the first call fixes the value for all later calls.
                PopulateRequiredField(fieldDef, metaDataEntity);

                PopulateComboList(property, metaData, metaDataEntity);
            }
        }

        /// <summary>
        /// This methods looks for custom description type defined in the extended class
        /// and populates AllCaps, RightJustify and max length (formatted & Unformatted)
        /// </summary>
        /// <param name="property">Property information</param>
        /// <param name="metaData">Metadata to populate</param>
        /// <param name="metaDataEntity">Extended information</param>
        private void PopulateFormattingInfo(PropertyInfo property, PropertyMetadata metaData, FieldDefinitionExt metaDataEntity)
        {
            // Custom formats apply only to string properties with a non-zero code, and they
            // replace both max lengths with the custom length.
            if (metaDataEntity.CustomDescriptionCode != 0 && property.PropertyType == typeof(System.String))
            {
                metaData.AllCaps = GetCustomCapitals(metaDataEntity.CustomDescriptionCode);
                metaData.RightJustify = GetCustomRightJustify(metaDataEntity.CustomDescriptionCode);
                metaData.FormattedMaxLength = GetCustomLength(metaDataEntity.CustomDescriptionCode);
                metaData.UnformattedMaxLength = metaData.FormattedMaxLength;
            }
        }

        /// <summary>
        /// Populates required field information when it is not set in the metadata extended class
        /// </summary>
        /// <param name="fieldDef">Field definition</param>
        /// <param name="metaDataEntity">Extended information</param>
        private static void PopulateRequiredField(FieldDef fieldDef, FieldDefinitionExt metaDataEntity)
        {
            if (!metaDataEntity.RequiredField.HasValue)
            {
                metaDataEntity.RequiredField = fieldDef.Required;
            }
        }

        /// <summary>
        /// Populates combobox information
        /// </summary>
        /// <param name="property">Property information</param>
        /// <param name="metaData">Metadata to populate</param>
        /// <param name="metaDataEntity">Extended information</param>
        private void PopulateComboList(PropertyInfo property, PropertyMetadata metaData, FieldDefinitionExt metaDataEntity)
        {
            if (metaDataEntity.Type == FieldDefinitionExt.FieldType.Combo)
            {
                // A null result leaves the field without a list, so it is shown as plain text.
                var values = GetComboListItems(string.Empty, string.Empty, this.ComboItems, property.Name);

                // Combo only if values are found else if no list is found we will treat the field as normal text box
                if (values != null)
                {
                    metaData.DefaultValue = values.Item1;
                    metaData.CustomList = values.Item2;
                }
            }
        }

        /// <summary>
        /// Populates custom description
        /// </summary>
        /// <param name="metaData">Metadata to populate</param>
        /// <param name="metaDataEntity">Extended information</param>
        private void PopulateCustomDescription(PropertyMetadata metaData, FieldDefinitionExt metaDataEntity)
        {
            if (!string.IsNullOrEmpty(metaDataEntity.CustomDescription))
            {
                // The extended CustomDescription is a lookup key, and its resolved text becomes
                // the label.
                metaData.CustomDescription = GetCustomDescription(metaDataEntity.CustomDescription);
                metaData.FieldLabel = metaData.CustomDescription;
            }
            else
            {
                // If no custom description then the label will always be Description of the field eg. Field Label - Job Name, Custom Description - Job Name
                metaData.CustomDescription = metaData.FieldLabel;
            }
        }

        /// <summary>
        /// Populates number information like decimal places, signed etc
        /// </summary>
        /// <param name="fieldDef">Field definition</param>
        /// <param name="metaData">Metadata to populate</param>
        /// <param name="metaDataEntity">Extended information</param>
        private static void PopulateNumberType(FieldDef fieldDef, PropertyMetadata metaData, FieldDefinitionExt metaDataEntity)
        {
            // Number fields get only decimal places; currency fields also get the sign, comma and
            // total settings.
            if (metaDataEntity.Type == FieldDefinitionExt.FieldType.Number)
            {
                metaData.DecimalPlaces = fieldDef.NumericDecimalPlaces;
            }

            if (metaDataEntity.Type == FieldDefinitionExt.FieldType.Currency)
            {
                metaData.DecimalPlaces = fieldDef.NumericDecimalPlaces;
                metaData.Signed = fieldDef.NumericSigned;
                metaData.Commas = fieldDef.NumericCommas;
                metaData.TotalThisField = fieldDef.NumericTotal;
            }
        }
    }
}
