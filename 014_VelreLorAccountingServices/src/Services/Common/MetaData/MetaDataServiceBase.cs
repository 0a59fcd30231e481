using Unity;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using Sage.Data.ELNETIA.Transactional;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLor.AccountingServices.Services.Common.MetaData
{
    /// <summary>
    /// Reads field definitions, pick lists and formatting flags through the custom description
    /// service, which is resolved from the container or passed in directly.
    /// </summary>
    public class MetaDataServiceBase
    {
        private readonly ISQLCustomDescriptionService _customDescriptionService;

        /// <summary>
        /// Properties with these names are bookkeeping fields that have no field definition, so no
        /// lookup is made for them.
        /// </summary>
        private readonly ICollection<string> _fieldsWithoutFieldDefinitions = new List<string>()
        {
            "PrimaryKey",
            "DateTimeStamp",
            "Links",
            "Notes",
            "RepositoryQualifiedName",
            "EditedState"
        };

        public MetaDataServiceBase(IUnityContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container", "container cannot be null");
            }

            // The service is resolved once when the object is built, so every later call uses this
            // same instance.
            _customDescriptionService = container.Resolve<ISQLCustomDescriptionService>();
        }

        protected MetaDataServiceBase(ISQLCustomDescriptionService customDescriptionService)
        {

            // Fails at construction time instead of at the first lookup.
            Helpers.ValidateParameter.IsNotNull(customDescriptionService, "customDescriptionService");

            _customDescriptionService = customDescriptionService;
        }
        /// <summary>
        /// Accesses the data to retrieve the FieldDef information about the
        ///  field with the specified file extension and field name.
        /// </summary>
        /// <param name="fileNameExtension">The file extension to search for the field.</param>
        /// <param name="fieldName">The name of the field to search for in the file extension.</param>
        /// <param name="propertyName">The name of the property being retrieved.</param>
        /// <param name="alternateDataAccessFunc">An optional method to call to retrieve the field definition. If this function is
        ///  not passed, the default data access function will be used.</param>
        /// <returns>The FieldDef for the field, or null if the field could not be found.</returns>
        protected FieldDef GetFieldDefinition(string fileNameExtension, string fieldName, Func<string, FieldDef> alternateDataAccessFunc = null, string propertyName = null)
        {
            // A null propertyName is not in the list, so callers that leave it out always go to
            // the service.
            if (_fieldsWithoutFieldDefinitions.Contains(propertyName))
            {
                // Returns an empty definition instead of null, so callers can read its members
                // without a null check.
                return new FieldDef();
            }

            return _customDescriptionService.GetFieldDefinition(fileNameExtension, fieldName, alternateDataAccessFunc, propertyName);
        }

        /// <summary>
        /// Accesses the data to retrieve the items in a comma separated list from the Alpdefs collection
        ///  with the specified file extension and field name.
        ///  The alpha definitions are expected to be in the format of:
        ///     Alpha1~Alpha2~Alpha3;default (alpha definitions)
        ///     
        ///     OR
        ///     
        ///     Alpha1~Alpha2~Alpha3 (alpha definitions)
        /// </summary>
        /// <param name="fileNameExtension">The file extension to search for the field.</param>
        /// <param name="fieldName">The name of the field to search for in the file extension.</param>
        /// <param name="propertyName">The name of the property being retrieved.</param>
        /// <param name="alternateDataAccessFunc">An optional method to call to retrieve the field definition and combo list items (alphadefs). If this function is
        ///  not passed, the default data access function will be used.</param>
        /// <returns>A Tuple where the first item is the index of the default item found, and the second item is the descritpions for the ComboList items.
        /// If the field was not found, the returned tuple will have a default value of -1, and null entries.</returns>
        protected Tuple<int, TSCustomList> GetComboListItems(string fileNameExtension, string fieldName, Func<string, IEnumerable<ItemAlpha>> alternateDataAccessFunc = null, string propertyName = null)
        {
            return _customDescriptionService.GetComboListItems(fileNameExtension, fieldName, alternateDataAccessFunc, propertyName);
        }

        /// <summary>
        /// Gets the custom capitals.
        /// </summary>
        /// <param name="customDescriptionCode">The custom description code.</param>
        protected bool GetCustomCapitals(int customDescriptionCode)
        {
            return _customDescriptionService.GetAllCapsForField(customDescriptionCode);
        }

        /// <summary>
        /// Returns the custom description stored in the configuration
        /// database for the specified code.
        /// </summary>
        /// <param name="description">The description to attempt to retrieve a custom description for.</param>
        /// <returns>The custom description if one exists,
        /// or the input description if no custom description
        /// exists with the specified code.</returns>
        protected string GetCustomDescription(string description)
        {
            return _customDescriptionService.GetCustomDescription(description);
        }

        /// <summary>
        /// Gets the length of the custom.
        /// </summary>
        /// <param name="customDescriptionCode">The custom description code.</param>
        protected int GetCustomLength(int customDescriptionCode)
        {
            return _customDescriptionService.GetFieldLength(customDescriptionCode);
        }

        /// <summary>
        /// Gets the custom list.
        /// </summary>
        /// <param name="customDescriptionCode">The custom description code.</param>
        protected TSCustomList GetCustomList(int customDescriptionCode)
        {
            var customList = _customDescriptionService.GetCustomListWithDefault(customDescriptionCode);

            // When the service returns no tuple, the result is still an object whose Default and
            // List are both null, not a null reference.
            return new TSCustomList() { Default = customList?.Item1, List = customList?.Item2 };
        }

        /// <summary>
        /// Gets the right justify.
        /// </summary>
        /// <param name="customDescriptionCode">The custom description code.</param>
        protected bool GetCustomRightJustify(int customDescriptionCode)
        {
            return _customDescriptionService.GetRightJustify(customDescriptionCode);
        }

        /// <summary>
        /// Retrieves the key field info for the field with the specified field code and section code.
        /// </summary>
        /// <param name="fieldCode">The code of the field you want to look up.</param>
        /// <param name="sectionCode">The code of the section you want to look up.</param>
        /// <returns>The key field info for the field.</returns>
        protected KeyFieldInfo GetKeyFieldInfo(int fieldCode, int sectionCode)
        {
            return _customDescriptionService.GetKeyFieldInfo(fieldCode, sectionCode);
        }

        /// <summary>
        /// Queries the configuration database to retrieve the key field metadata info (unformatted max length, formatted max length, example formats)
        /// for the given field code.
        /// </summary>
        /// <param name="fieldCode">The field code to lookup key field info for.</param>
        /// <param name="custDistFormatFlags">(Optional) The formatting flags to use for the unformatted and example formats.
        /// The first char represents the date format and the second char represents the rounding for fractions. Beware, the
        /// formattign service has different mappings for the date and fction formats, but it is double-flipped so that in the end
        /// the values are the same for RCCTW.
        /// </param>
        /// <returns>A dto containing the key field metadata (unformatted max length, formatted max length, example formats)</returns>
        protected KeyFieldMetaDataInfo GetKeyFieldMetaDataInfo(int fieldCode, string custDistFormatFlags = null)
        {
            return _customDescriptionService.GetKeyFieldMetaDataInfo(fieldCode, custDistFormatFlags);
        }
    }
}
