using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Interfaces.Services.Common;
using VelreLor.AccountingServices.Properties;
using System.Runtime.CompilerServices;
using VelreLor.AccountingServices.Services.Common.MetaData;

namespace VelreLor.AccountingServices.Services.Common.Validator
{
	/// <summary>
	/// Metadata validator with helper methods for validating against metadata.
	/// </summary>
	/// <typeparam name="TEntity">
	/// Entity for event of type <see cref="TEntity"/>
	/// <remarks>
	/// This is a class on which to build custom validators, due to the inconsistent nature of metadata validation. It will not make sense to have one generalized validator for most of our use cases.
	/// </remarks>
	/// </typeparam>
	public abstract class MetadataValidator<TEntity>
	{
		/// <summary>
		/// Constructor does not resolve thread safety of internal dictionary.
		/// </summary>
		/// <param name="metadataService">required - Metadata service.</param>
		/// <param name="metadataGroupAlias">Metadata group alias needed for getting the correct metadata.</param>
		protected MetadataValidator(IMasterSQLMetaDataService metadataService, MasterSQLMetaDataService.MetaDataAlias metadataGroupAlias)
		{
			if (metadataService == null)
			{
				// The message is built from a resource, and the formatted text is passed as the
				// parameter name.
				throw new ArgumentNullException(string.Format(CultureInfo.InvariantCulture, ValidationMessages.NullInvalid, "metadataService"));
			}

			// The dictionary is read once, here. Metadata changes after construction are not seen
			// by this instance. It is keyed by the entity's property names.
			this.MetadataDict = metadataService.GetMetadataForGroup(metadataGroupAlias);
		}

		/// <summary>
		/// Metadata dictionary.
		/// </summary>
		protected IDictionary<string, PropertyMetadata> MetadataDict { get; }

		#region Shortcut Helper Methods for Metadata Validator

		/// <summary>
		/// Determines whether an entity has a property.
		/// </summary>
		/// <param name="propertyName">required - The property name.</param>
		/// <returns>Empty if property exists, else a list with error message returned.</returns>
		protected IEnumerable<string> EntityHasProperty(string propertyName)
		{
			Type entityType = typeof(TEntity);

			// A null or empty name, or a name that does not exactly match a public property
			// (case-sensitive), gives one message instead of throwing.
			if (string.IsNullOrEmpty(propertyName) || entityType.GetProperty(propertyName) == null)
			{
				return new string[]
				{
					string.Format(
						CultureInfo.InvariantCulture,
						ValidationMessages.InvalidProperty,
						entityType.Name,
						propertyName)
					};
			}

			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// Checks that properties exist, case insensitively.
		/// </summary>
		/// <param name="propertyName">required - The property name.</param>
		protected void EntityHasPropertyCaseInsensitive(string propertyName)
		{
			Type entityType = typeof(TEntity);

			bool nullOrEmpty = string.IsNullOrEmpty(propertyName);
			bool propertyDoesNotExist = false;
			if (!nullOrEmpty)
			{
				var propertyNameUpperCase = propertyName.ToUpperInvariant();
				// Keys are upper-cased in the invariant culture, so "amount" and "AMOUNT" find the
				// same property.
				var propertiesAsDictWithKeyUpperCase = typeof(TEntity).GetProperties().ToDictionary(propertyInfo => propertyInfo.Name.ToUpperInvariant(), propertyInfo => propertyInfo);
				try
				{
					// A missing key throws, and the catch turns that into "property does not
					// exist".
					var val = propertiesAsDictWithKeyUpperCase[propertyNameUpperCase];
					if (val == null)
					{
						propertyDoesNotExist = true;
					}
				}
				catch
				{
					propertyDoesNotExist = true;
				}
			}

			if (nullOrEmpty || propertyDoesNotExist)
			{
				// Unlike EntityHasProperty, this throws instead of returning a message.
				throw new ValidationException(
					string.Empty,
					string.Empty,
					string.Format(
						CultureInfo.InvariantCulture,
						ValidationMessages.InvalidProperty,
						entityType.Name,
						propertyName));
			}
		}

		/// <summary>
		/// Determines whether a passed in entity has a property set.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyName">required - The property name.</param>
		/// <returns>True if field is set, false otherwise.</returns>
		protected bool FieldIsSet(TEntity entity, string propertyName)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			// A name that matches no property gives a null PropertyInfo, which the overload
			// rejects with ArgumentNullException.
			return FieldIsSet(entity, entity.GetType().GetProperty(propertyName));
		}

		/// <summary>
		/// Determines whether a passed in entity has a property set.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyInfo">required - The property information.</param>
		/// <returns>True if field is set, false otherwise.</returns>
		protected bool FieldIsSet(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (propertyInfo == null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}

			// A property with no metadata is reported as not set instead of raising an error, so
			// callers that guard on FieldIsSet skip it silently.
			if (!this.PropertyHasMetadata(propertyInfo))
			{
				return false;
			}
			var fieldMetadata = MetadataDict[propertyInfo.Name];
			var value = propertyInfo.GetValue(entity, null);
			// The type comes from the metadata's stored type name, such as "System.String", not
			// from the property's runtime type. A type name not listed below always counts as not
			// set.
			if (fieldMetadata.FieldType.Equals(typeof(string).ToString()))
			{
				if (!string.IsNullOrEmpty((string)value))
				{
					return true;
				}
			}
			else if (fieldMetadata.FieldType.Equals(typeof(DateTime).ToString()))
			{
				// An unset DateTime is DateTime.MinValue, so a real date of 01/01/0001 also counts
				// as not set.
				if ((DateTime)value != default(DateTime))
				{
					return true;
				}
			}
			else if (fieldMetadata.FieldType.Equals(typeof(DateTime?).ToString()))
			{
				if (((DateTime?)value).HasValue)
				{
					return true;
				}
			}
			else if (fieldMetadata.FieldType.Equals(typeof(double).ToString()))
			{
				var doubleValue = (double)value;
				// Zero counts as not set for a plain double, so a required double field cannot
				// hold zero.
				if (!doubleValue.Equals(default(double)))
				{
					return true;
				}
			}
			else if (fieldMetadata.FieldType.Equals(typeof(double?).ToString()))
			{
				var doubleValue = (double?)value;
				if (!doubleValue.Equals(null))
				{
					return true;
				}
			}
			else if (fieldMetadata.FieldType.Equals(typeof(decimal).ToString()))
			{
				if (!Convert.ToDouble(value, CultureInfo.CurrentCulture).Equals(default(double)))
				{
					return true;
				}
			}
			else if (fieldMetadata.FieldType.Equals(typeof(decimal?).ToString()))
			{
				if (value != null)
				{
					return true;
				}
			}
			else if (fieldMetadata.FieldType.Equals(typeof(bool).ToString()))
			{
				// False counts as not set for a plain bool, so a required bool must be true.
				if (!((bool)value).Equals(false))
				{
					return true;
				}
			}
			else if (fieldMetadata.FieldType.Equals(typeof(bool?).ToString()))
			{
				if (!((bool?)value).Equals(null))
				{
					return true;
				}
			}
			else if (fieldMetadata.FieldType.Equals(typeof(ArrayList).ToString()))
			{
				if (value != null)
				{
					return true;
				}
			}
			// This is reached when the value equals its type's default, or when the type name is
			// not handled above.
			return false;
		}

		/// <summary>
		/// For all properties in the entity, check to insure that all of them match between the dbEntity and entity.
		/// </summary>
		/// <param name="dbEntity">required, dbEntity that will be compared with entity.</param>
		/// <param name="entity">required, entity that will be compared with dbEntity.</param>
		/// <returns>Enumerable list of description messages, or empty list if no messages.</returns>
		protected IEnumerable<string> MetadataAllFieldsMatchCheck(TEntity dbEntity, TEntity entity)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException(nameof(dbEntity));
			}

			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			var messageList = new List<string>();
			// Every public property is compared, including ones that have no metadata.
			var propertyInfoList = dbEntity.GetType().GetProperties();
			foreach (var propertyInfo in propertyInfoList)
			{
				var oldPropertyValue = propertyInfo.GetValue(dbEntity, null);
				var newPropertyValue = propertyInfo.GetValue(entity, null);
				// Null on both sides counts as a match. A change from null to a value, or from a
				// value to null, is reported. Values are compared with Equals, so boxed numbers of
				// the same type compare by value.
				if (oldPropertyValue == null && newPropertyValue != null || (oldPropertyValue != null && !oldPropertyValue.Equals(newPropertyValue)))
				{
					messageList.Add(
						string.Format(
							CultureInfo.InvariantCulture,
							ValidationMessages.PropertyMatchFailure,
							propertyInfo.Name,
							oldPropertyValue != null ? oldPropertyValue.ToString() : null,
							newPropertyValue != null ? newPropertyValue.ToString() : null));
				}
			}

			return messageList;
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists, and that the property is of type <see cref="double"/>, as well as the property is formatted according to the metadata.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyInfo">required - The property information.</param>
		/// <returns>Enumerable list of description messages, or empty list if no messages.</returns>
		protected IEnumerable<string> MetadataFormattedDoubleFieldCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (propertyInfo == null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}

			// If there's no metadata for the property, that must be reported.
			if (!this.PropertyHasMetadata(propertyInfo))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NoMetadata, propertyInfo.Name) };
			}

			// If the property is not of type double, that must also be reported.
			if (propertyInfo.PropertyType != typeof(double) && propertyInfo.PropertyType != typeof(decimal) && propertyInfo.PropertyType != typeof(ushort))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidType, propertyInfo.PropertyType, typeof(double)) };
			}

			// Get property metadata.
			var fieldMetadata = MetadataDict[propertyInfo.Name];
			// Messages use the custom description where there is one, otherwise the property name.
			var propertyName = fieldMetadata.CustomDescription ?? propertyInfo.Name;

			// Get the raw value of the property.
			var value = propertyInfo.GetValue(entity, null);

			// Execute specific method with all parameters set.
			return this.MetadataFormattedDoubleFieldCheck(fieldMetadata, propertyName, value);
		}

		/// <summary>
		/// Checks that passed value (for a given property name) is formatted according to property metadata.
		/// </summary>
		/// <param name="metadata">Metadata property.</param>
		/// <param name="propertyName">Property name to check.</param>
		/// <param name="rawValue">Raw value of decimal. Raw means only digits (0-9) and the decimal. No currency or exponent symbols allowed. Decimal is optional, but if a decimal places is specified in metadata, it will be enforced. Negative symbol (dash) is suported.</param>
		/// <returns>Enumerable list of description messages, or empty list if no messages.</returns>
		protected IEnumerable<string> MetadataFormattedDoubleFieldCheck(PropertyMetadata metadata, string propertyName, object rawValue)
		{
			// METHOD PARAMETERS CHECK **********************************************
			if (metadata == null)
			{
				throw new ArgumentNullException(nameof(metadata));
			}

			int? maxLengthNullable = metadata.UnformattedMaxLength;
			int decimalLength = metadata.DecimalPlaces;

			if (maxLengthNullable == null)
			{
				// Without a max length, no digit rule can be applied, so a metadata error is
				// returned instead.
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.MetadataPropertyNotSet, nameof(metadata.UnformattedMaxLength), propertyName) };
			}

			int maxLength = (int)maxLengthNullable;
			// UnformattedMaxLength counts all digits, and DecimalPlaces is taken out of it. For
			// example, a max length of 10 with 2 decimal places leaves 8 integer digits, and the
			// format shown in messages is "XXXXXXXX.XX".
			int integerLength = maxLength - decimalLength; // calculate the number of integer digits, total characters minus decimal places.

			// PROPERTY VALUE CHECK *************************************************
			decimal val;
			try
			{
				// Null converts to zero here, so a missing value is then judged by the sign and
				// zero rules below rather than reported as a format error.
				val = Convert.ToDecimal(rawValue, CultureInfo.CurrentCulture); // val would be zero if the value is null.
			}
			catch (FormatException)
			{
				// The same pattern text is built again at line 372, so the two messages stay
				// alike.
				string format = new string('X', integerLength) + "." + new string('X', decimalLength);
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.FieldRequiredFormatNotMet, propertyName, format) };
			}

			// The sign check runs before the zero and length checks, and only the first rule that
			// fails is reported.
			if (val < decimal.Zero && !metadata.Signed)
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.SignedValueNotAllowed, propertyName) };
			}

			if (val == decimal.Zero && metadata.DisallowZero)
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.ZeroValueNotAllowed, propertyName) };
			}

			// Split the decimal into two parts, the first is the amount, the second is the decimal amounts.
			var splits = val.ToString(CultureInfo.InvariantCulture).Split('.');

			// Get individual lengths.
			var decimalCount = splits.Length == 2 ? splits[1].Length : 0;
			// The integer part includes any minus sign, so -12.5 gives "-12" and counts three
			// characters against integerLength.
			var integerCount = splits[0].Length;

			// If any length is longer than expected, return false.
			if (decimalCount > decimalLength || integerCount > integerLength)
			{
				string format = new string('X', integerLength) + "." + new string('X', decimalLength);
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.FieldRequiredFormatNotMet, propertyName, format) };
			}

			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists, and that the property is of type <see cref="double"/>, as well as the property is formatted according to the metadata.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyName">required - The property name.</param>
		/// <returns>Enumerable list of description messages, or empty list if no messages.</returns>
		protected IEnumerable<string> MetadataFormattedDoubleFieldCheck(TEntity entity, string propertyName)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			return MetadataFormattedDoubleFieldCheck(entity, entity.GetType().GetProperty(propertyName));
		}

		/// <summary>
		/// Verifies that the field is set on the entity (not equal to default value for type) and then runs the supplied method
		/// on the field using the property name. 
		/// </summary>
		/// <param name="entity">Entity with property to check.</param>
		/// <param name="propertyName">Property name as string.</param>
		/// <param name="checkMethod">Method to invok after the field verification happens.</param>
		/// <returns>Enumerable list of validation messages, or empty enumerable.</returns>
		protected IEnumerable<string> VerifyFieldIsSetThenRunCheck(TEntity entity, string propertyName, Func<TEntity, PropertyInfo, IEnumerable<string>> checkMethod)
		{
			if (checkMethod == null)
			{
				throw new ArgumentNullException(nameof(checkMethod));
			}

			// The entity is not null-checked before GetType, so a null entity throws
			// NullReferenceException here.
			var propertyInfo = entity.GetType().GetProperty(propertyName);

			// An unset field skips the check entirely, so the check method never sees default
			// values.
			if (!this.FieldIsSet(entity, propertyInfo))
			{
				return Enumerable.Empty<string>();
			}

			return checkMethod(entity, propertyInfo);
		}

		/// <summary>
		/// Verifies that the fields are set on the entity (not equal to default value for type) and then runs the supplied methods
		/// on the field using the property name. 
		/// </summary>
		/// <param name="entity">Entity with property to check.</param>
		/// <param name="propertyName">Property name as string.</param>
		/// <param name="checkMethods">Methods to invoke after the field verification happens.</param>
		/// <returns>Enumerable list of validation messages, or empty enumerable.</returns>
		protected IEnumerable<string> VerifyFieldIsSetThenRunChecks(TEntity entity, string propertyName, IList<Func<TEntity, PropertyInfo, IEnumerable<string>>> checkMethods)
		{
			if (checkMethods == null)
			{
				throw new ArgumentNullException(nameof(checkMethods));
			}

			var propertyInfo = entity.GetType().GetProperty(propertyName);

			var messageList = new List<string>();

			// Every check runs and all messages are gathered, in list order. None of them run when
			// the field is not set.
			if (this.FieldIsSet(entity, propertyInfo))
			{
				foreach (var checkMethod in checkMethods)
				{
					messageList.AddRange(checkMethod(entity, propertyInfo));
				}
			}

			return messageList;
		}

		/// <summary>
		/// For the given property name that was pulled from an entity, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property length is not too long. We don't have to check for too short (null/blank), as the database check constaint will just catch it at that point.
		/// No need to do isset check first, satisfies REQUIRED as well.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyInfo">required - The property information.</param>
		/// <returns>Enumerable list of description messages, or empty list if no messages.</returns>
		protected IEnumerable<string> MetadataFormattedFieldLengthCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (propertyInfo == null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}

			// If there's no metadata for the property, that must be reported.
			if (!this.PropertyHasMetadata(propertyInfo))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NoMetadata, propertyInfo.Name) };
			}

			// If the property is not null and when a length check is performed, the length is longer than the max length, that must info.
			var fieldMetadata = MetadataDict[propertyInfo.Name];
			int? maxLengthNullable = fieldMetadata.FormattedMaxLength;

			if (maxLengthNullable == null)
			{
				// Unlike the other checks, this message uses only CustomDescription, with no
				// fallback to the property name.
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.MetadataPropertyNotSet, nameof(fieldMetadata.FormattedMaxLength), fieldMetadata.CustomDescription) };
			}

			// A value that is not a string is read as null here, so it always passes the length
			// check.
			string val = propertyInfo.GetValue(entity, null) as string;

			if (val is string strVal)
			{
				if (strVal.Length > maxLengthNullable.Value)
				{
					return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidFieldLength, fieldMetadata.CustomDescription, strVal.Length, maxLengthNullable.Value) };
				}
			}

			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// For the given property name that was pulled from an entity, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property length is not too long. We don't have to check for too short (null/blank), as the database check constaint will just catch it at overall save.
		/// No need to do isset check first, satisfies REQUIRED as well.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyName">required - The property name.</param>
		/// <returns>Enumerable list of description messages, or empty list if no messages.</returns>
		protected IEnumerable<string> MetadataFormattedFieldLengthCheck(TEntity entity, string propertyName)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			return this.MetadataFormattedFieldLengthCheck(entity, entity.GetType().GetProperty(propertyName));
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value, if a <see cref="string"/>, is found in the <see cref="TSCustomList"/> with the property.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyInfo">required - The property information.</param>
		/// <returns>Empty if custom list contains property, else a list with error messages.</returns>
		protected IEnumerable<string> MetadataIsInCustomListCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (propertyInfo == null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}

			// If there's no metadata for the property, that must be reported.
			if (!this.PropertyHasMetadata(propertyInfo))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NoMetadata, propertyInfo.Name) };
			}

			// If the property is not null and is a string, and length is longer than max string length from metadata, that must info.
			var fieldMetadata = MetadataDict[propertyInfo.Name];
			var propertyCustomList = fieldMetadata.CustomList;

			// Metadata problems are reported in order: no list object, then a null list, then an
			// empty list. The first one found is returned.
			if (propertyCustomList == null)
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.MetadataPropertyNotSet, nameof(fieldMetadata.CustomList), fieldMetadata.CustomDescription ?? propertyInfo.Name) };
			}

			if (propertyCustomList.List == null)
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NoCustomlist, fieldMetadata.CustomDescription ?? propertyInfo.Name) };
			}

			if (!propertyCustomList.List.Any())
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.CustomListEmpty, fieldMetadata.CustomDescription ?? propertyInfo.Name) };
			}

			string value = propertyInfo.GetValue(entity, null) as string;
			// A null or non-string value always fails, so this check also acts as a required
			// check. Matching is exact and case-sensitive.
			if (value == null || !propertyCustomList.List.Contains(value))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NotInCustomList, fieldMetadata.CustomDescription ?? propertyInfo.Name, value) };
			}

			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// For the given property name, check to verify the value of type <see cref="string"/> is found in the <see cref="TSCustomList"/> with the property.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyInfo">required - The property information.</param>
		/// <param name="staticListClass">required - The class that is filled with <see cref="string"/> fields for use as the valid values.</param>
		/// <returns>Empty if custom list contains property, else a list with error messages.</returns>
		protected IEnumerable<string> MetadataIsInStaticCustomListCheck(TEntity entity, PropertyInfo propertyInfo, Type staticListClass)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (propertyInfo == null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}

			// If there's no metadata for the property, that must be reported.
			if (!this.PropertyHasMetadata(propertyInfo))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NoMetadata, propertyInfo.Name) };
			}
			// Every public static field of the class supplies an allowed value. Each field must
			// hold a string, or the cast fails when the list is enumerated.
			var propertyCustomList = new TSCustomList
			{
				List = staticListClass.GetFields().Select(field => (string)field.GetValue(null))
			};

			if (!propertyCustomList.List.Any())
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.CustomListEmpty, propertyInfo.Name) };
			}

			string value = propertyInfo.GetValue(entity, null) as string;

			// This check does not read the metadata list, only the fields of staticListClass. Null
			// again always fails.
			if (value == null || !propertyCustomList.List.Contains(value))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NotInCustomList, propertyInfo.Name, value) };
			}

			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value, if a <see cref="string"/>, is found in the <see cref="TSCustomList"/> with the property.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyName">required - The property name.</param>
		/// <returns>Empty if custom list contains property, else a list with error messages.</returns>
		protected IEnumerable<string> MetadataIsInCustomListCheck(TEntity entity, string propertyName)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			return this.MetadataIsInCustomListCheck(entity, entity.GetType().GetProperty(propertyName));
		}

		/// <summary>
		/// For the given property name, check to verify the value of type <see cref="string"/> is found in the <see cref="TSCustomList"/> with the property.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyName">required - The property name.</param>
		/// <param name="staticListClass">required - The class that is filled with <see cref="string"/> fields for use as the valid values.</param>
		/// <returns>Empty if custom list contains property, else a list with error messages.</returns>
		protected IEnumerable<string> MetadataIsInStaticCustomListCheck(TEntity entity, string propertyName, Type staticListClass)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			return this.MetadataIsInStaticCustomListCheck(entity, entity.GetType().GetProperty(propertyName), staticListClass);
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value, if a <see cref="string"/>, is found in the <see cref="TSCustomList"/> with the property.
		/// 2nd check is to run the 1st check only if the database value isn't the same as the value in the entity.
		/// </summary>
		/// <param name="dbEntity">required - The entity that holds the database value prior to changes.</param>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyName">required - The property name.</param>
		/// <returns>Empty if custom list contains property, else a list with error message returned.</returns>
		protected IEnumerable<string> MetadataIsInCustomListOrDatabaseEntityCheck(TEntity dbEntity, TEntity entity, string propertyName)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException(nameof(dbEntity));
			}

			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			return this.MetadataIsInCustomListOrDatabaseEntityCheck(dbEntity, entity, entity.GetType().GetProperty(propertyName));
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value, if a <see cref="string"/>, is found in the <see cref="TSCustomList"/> with the property.
		/// 2nd check is to run the 1st check only if the database value isn't the same as the value in the entity.
		/// </summary>
		/// <param name="dbEntity">required - The entity that holds the database value prior to changes.</param>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyInfo">required - The property information.</param>
		/// <returns>Empty if custom list contains property, else a list with error message returned.</returns>
		protected IEnumerable<string> MetadataIsInCustomListOrDatabaseEntityCheck(TEntity dbEntity, TEntity entity, PropertyInfo propertyInfo)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException(nameof(dbEntity));
			}

			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (propertyInfo == null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}

			var propertyValue = propertyInfo.GetValue(entity, null);
			var propertyValueToCompare = propertyInfo.GetValue(dbEntity, null);

			// If the value in the entity is different from the value in the database (for the given property)
			if (!Equals(propertyValueToCompare, propertyValue))
			{
				return this.MetadataIsInCustomListCheck(entity, propertyInfo);
			}

			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value, for types <see cref="string"/>, <see cref="double"/>, and <see cref="bool"/>, is not changed from the currently saved state. For any other type, return nothing.
		/// </summary>
		/// <param name="dbEntity">required - The entity that holds the database value prior to changes.</param>
		/// <param name="entity">required - The entity with updated values, if any, that is to be updated.</param>
		/// <param name="propertyInfo">required - The property information.</param>
		/// <returns>Empty if check passes, else a list with error message returned.</returns>
		protected IEnumerable<string> MetadataReadonlyFieldCheck(TEntity dbEntity, TEntity entity, PropertyInfo propertyInfo)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException(nameof(dbEntity));
			}

			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (propertyInfo == null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}

			// If there's no metadata for the property, that must be reported.
			if (!this.PropertyHasMetadata(propertyInfo))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NoMetadata, propertyInfo.Name) };
			}

			// If the field is read-only and the value has changed, that must be reported.
			var fieldMetadata = MetadataDict[propertyInfo.Name];
			// A missing ReadOnly flag is reported as a metadata error, even when the value has not
			// changed.
			bool? readOnlyNullable = fieldMetadata.ReadOnly;
			if (readOnlyNullable == null)
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.MetadataPropertyNotSet, nameof(fieldMetadata.ReadOnly), fieldMetadata.CustomDescription ?? propertyInfo.Name) };
			}
			else if (readOnlyNullable.Value)
			{
				var dbPropertyValue = propertyInfo.GetValue(dbEntity, null);
				var entityPropertyValue = propertyInfo.GetValue(entity, null);

				bool noValueMatch = false;

				// When either side is null, the two boxed values compare by reference. This is a
				// mismatch only when exactly one side is null.
				if (dbPropertyValue == null || entityPropertyValue == null)
				{
					if (dbPropertyValue != entityPropertyValue)
					{
						noValueMatch = true;
					}
				}
				else if (fieldMetadata.FieldType.Equals(typeof(string).ToString()))
				{
					if ((string)dbPropertyValue != (string)entityPropertyValue)
					{
						noValueMatch = true;
					}
				}
				else if (fieldMetadata.FieldType.Equals(typeof(DateTime).ToString()))
				{
					if ((DateTime)dbPropertyValue != (DateTime)entityPropertyValue)
					{
						noValueMatch = true;
					}
				}
				else if (propertyInfo.PropertyType == typeof(double))
				{
					if (!((double)dbPropertyValue).Equals((double)entityPropertyValue))
					{
						noValueMatch = true;
					}
				}
				else if (fieldMetadata.FieldType.Equals(typeof(bool).ToString()))
				{
					if (!((bool)dbPropertyValue).Equals((bool)entityPropertyValue))
					{
						noValueMatch = true;
					}
				}

				if (noValueMatch)
				{
					return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.ReadonlyField, fieldMetadata.CustomDescription ?? propertyInfo.Name, dbPropertyValue, entityPropertyValue) };
				}
			}

			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value, for types <see cref="string"/>, <see cref="double"/>, and <see cref="bool"/>, is not changed from the currently saved state. For any other type, return nothing.
		/// </summary>
		/// <param name="dbEntity">required - The entity that holds the database value prior to changes.</param>
		/// <param name="entity">required - The entity with updated values, if any, that is to be updated.</param>
		/// <param name="propertyName">required - The property name.</param>
		/// <returns>Empty if check passes, else a list with error message returned.</returns>
		protected IEnumerable<string> MetadataReadonlyFieldCheck(TEntity dbEntity, TEntity entity, string propertyName)
		{
			if (dbEntity == null)
			{
				throw new ArgumentNullException(nameof(dbEntity));
			}

			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			return MetadataReadonlyFieldCheck(dbEntity, entity, entity.GetType().GetProperty(propertyName));
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value (<see cref="string"/>, <see cref="double"/>, <see cref="DateTime"/>) is not null or empty (for strings), and not its default value. For the property to be of type <see cref="double"/>, <see cref="string"/>, or <see cref="DateTime"/> will result in a failure. Returns a specific message.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyInfo">required - The property information.</param>
		/// <returns>Empty if check passes, else a list with error message returned.</returns>
		protected IEnumerable<string> MetadataRequiredFieldCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (propertyInfo == null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}

			// If there's no metadata for the property, that must be reported.
			if (!this.PropertyHasMetadata(propertyInfo))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NoMetadata, propertyInfo.Name) };
			}

			// If the property is not set and required, that must be reported.
			var fieldMetadata = MetadataDict[propertyInfo.Name];
			bool? requiredNullable = fieldMetadata.RequiredField;
			// An unset RequiredField flag is reported as a metadata error instead of being treated
			// as not required.
			if (requiredNullable == null)
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.MetadataPropertyNotSet, nameof(fieldMetadata.RequiredField), fieldMetadata.CustomDescription ?? propertyInfo.Name) };
			}
			else if (requiredNullable.Value && !(this.FieldIsSet(entity, propertyInfo)))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.RequiredField, fieldMetadata.CustomDescription ?? propertyInfo.Name) };
			}

			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value (<see cref="string"/>, <see cref="double"/>, <see cref="DateTime"/>) is not null or empty (for strings), and not its default value. For the property to be of type <see cref="double"/>, <see cref="string"/>, or <see cref="DateTime"/> will result in a failure. Returns a specific message.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyName">required - The property name.</param>
		/// <returns>Empty if check passes, else a list with error message returned.</returns>
		protected IEnumerable<string> MetadataRequiredFieldCheck(TEntity entity, string propertyName)
		{
			// This overload does no null check of its own, so a null entity throws
			// NullReferenceException.
			return MetadataRequiredFieldCheck(entity, entity.GetType().GetProperty(propertyName));
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value, for types <see cref="string"/> and <see cref="double"/>, is not too long. We don't have to check for too short (null/blank), as the database check constaint will just catch it at overall save. For any other type, return nothing.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyInfo">required - The property information.</param>
		/// <returns>Empty if check passes, else a list with error message returned.</returns>
		protected IEnumerable<string> MetadataUnformattedFieldLengthCheck(TEntity entity, PropertyInfo propertyInfo)
		{
			if (entity == null)
			{
				throw new ArgumentNullException(nameof(entity));
			}

			if (propertyInfo == null)
			{
				throw new ArgumentNullException(nameof(propertyInfo));
			}

			// If there's no metadata for the property, that must be reported.
			if (!this.PropertyHasMetadata(propertyInfo))
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.NoMetadata, propertyInfo.Name) };
			}

			// Get the metadata property name.
			var metadataProperty = MetadataDict[propertyInfo.Name];
			var propertyName = metadataProperty.CustomDescription ?? propertyInfo.Name;

			// Get the raw value.
			var value = propertyInfo.GetValue(entity, null);

			// Helper method will do the specific work of this method.
			return this.MetadataUnformattedFieldLengthCheck(metadataProperty, propertyName, value);
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value, for types <see cref="string"/> and <see cref="double"/>, is not too long. We don't have to check for too short (null/blank), as the database check constaint will just catch it at overall save. For any other type, an exception is thrown.
		/// </summary>
		/// <param name="metadata">Property metadata with validation information.</param>
		/// <param name="propertyName">Property name as <see cref="string"/>.</param>
		/// <param name="propertyValue">Raw property value.</param>
		/// <returns>Empty if check passes, else a list with error message returned.</returns>
		protected IEnumerable<string> MetadataUnformattedFieldLengthCheck(PropertyMetadata metadata, string propertyName, object propertyValue)
		{
			if (metadata == null)
			{
				throw new ArgumentNullException(nameof(metadata));
			}

			int? maxLengthNullable = metadata.UnformattedMaxLength;

			if (maxLengthNullable == null)
			{
				return new string[] { string.Format(CultureInfo.InvariantCulture, ValidationMessages.MetadataPropertyNotSet, nameof(metadata.UnformattedMaxLength), propertyName) };
			}

			string propertyValToCompare = string.Empty;

			// Handle the number validations with two concerns: 1) Remove decimal for sizing, 2) Do the length check.
			if (metadata.FieldType.Equals(typeof(double).ToString()) || metadata.FieldType.Equals(typeof(decimal).ToString()))
			{
				string val = propertyValue?.ToString();

				// Specifically remove the decimal before comparing. Rule is that decimal is accounted for, and the value must be specified without decimal.
				propertyValToCompare = val?.Replace(".", string.Empty);
			}
			else if (metadata.FieldType.Equals(typeof(string).ToString()))
			{
				propertyValToCompare = propertyValue as string;
			}
			else
			{
				// This throws instead of returning a message, so callers must only pass fields
				// whose metadata type is double, decimal or string.
				throw new Exception(FormattableString.Invariant($"This method should only be called with an entity property of ") + FormattableString.Invariant($"type {typeof(double)} or {typeof(string)}"));
			}

			// A null value passes both the length check and the capitals check. The type check
			// above still runs first and throws for any type other than double, decimal or string,
			// even when the value is null.
			if (propertyValue != null)
			{
				List<string> validationMessageList = null;

				if (propertyValToCompare.Length > maxLengthNullable.Value)
				{
					validationMessageList = new List<string>() { string.Format(CultureInfo.InvariantCulture, ValidationMessages.InvalidFieldLength, propertyName, propertyValToCompare.Length, (int)maxLengthNullable) };
				}

				// Capitals are compared in the current culture. A value that fails both rules
				// returns both messages, length first.
				if (metadata.AllCaps == true && propertyValToCompare != propertyValToCompare.ToUpper(CultureInfo.CurrentCulture))
				{
					if (validationMessageList == null)
					{
						validationMessageList = new List<string>();
					}

					validationMessageList.Add(string.Format(CultureInfo.InvariantCulture, ValidationMessages.CapitalsRequired, propertyName));
				}

				if (validationMessageList != null)
				{
					return validationMessageList;
				}
			}

			return Enumerable.Empty<string>();
		}

		/// <summary>
		/// For the given property name, check to verify an instance of <see cref="PropertyMetadata"/> exists and that the property value, for types <see cref="string"/> and <see cref="double"/>, is not too long. We don't have to check for too short (null/blank), as the database check constaint will just catch it at overall save. For any other type, return nothing.
		/// </summary>
		/// <param name="entity">required - The entity to check.</param>
		/// <param name="propertyName">required - The property name.</param>
		/// <returns>Empty if check passes, else a list with error message returned.</returns>
		protected IEnumerable<string> MetadataUnformattedFieldLengthCheck(TEntity entity, string propertyName)
		{
			return MetadataUnformattedFieldLengthCheck(entity, entity.GetType().GetProperty(propertyName));
		}

		#endregion

		/// <summary>
		/// Quick check to insure that property is there to validate.
		/// </summary>
		/// <param name="propertyInfo">Property metadata information.</param>
		/// <returns>True if property exists on entity.</returns>
		private bool PropertyHasMetadata(PropertyInfo propertyInfo)
		{
			// A key that is present with a null entry counts as having no metadata, so the
			// MetadataDict lookups that follow never see null.
			return MetadataDict.ContainsKey(propertyInfo.Name) && MetadataDict[propertyInfo.Name] != null;
		}
	}
}
