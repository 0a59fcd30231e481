namespace VelreLor.AccountingServices.PR.Mapper
{
    #region Directives

    using System.Collections.Generic;
    using AccountingCore.Entities;
    using AccountingServices.Common;
    using AccountingServices.PR.Model;
    #endregion

    /// <summary>
    /// This mapper will map the data between the PREmployeeModel and PRMEmployee entity.
    /// </summary>
    public class PREmployeeMapper : ModelMapperBase<PREmployeeModel, PRMEmployee>
    {
        #region ModelMapperBase implementation

        /// <summary>
        /// Implements the <see cref="ModelMapperBase{PREmployeeModel, PRMEmployee}.GetfieldMap"/>
        /// in order to define the data map from the model to the source entity
        /// </summary>
        /// <returns>
        /// A dictionary where the key is the property name on the destination and the value
        /// is the corresponding property name on the source.
        /// </returns>
        protected override Dictionary<string, string> GetfieldMap()
        {
            // The keys are model property names and the values are entity field names. Properties
            // left out of this map are not copied between model and entity; Id is covered through
            // PrimaryKey. The SSNFormatted text is not mapped, so only the numeric SSN reaches the
            // entity.
            return new Dictionary<string, string>()
            {
                { "PrimaryKey", "PrimaryKey" },
                { "Name", "Employee_Name" },
                { "Address1", "Address_1" },
                { "Address2", "Address_2" },
                { "Title", "Title" },
                { "Occupation", "Occupation" },
                { "Country", "Country" },
                { "City", "City" },
                { "State", "State" },
                { "Zip", "Zip_Code" },
                { "ForeignState", "Foreign_State" },
                { "ForeignZip", "Foreign_Postal_Code" },
                { "ElectronicW2", "Electronic_W2_Only" },
                { "Email", "Email_address" },
                { "Phone", "Phone_Number" },
                { "Mobile", "Mobile_Phone" },
                { "PayGroup", "Pay_Group" },
                { "Gender", "Gender" },
                { "SkillLevel", "Skill_Level" },
                { "SSN", "Social_Security_Number" },
                { "SMEmployee", "SM_Employee" },
                { "PreferFrench", "Prefer_French" },
                { "BirthDate", "Birth_Date" },
                { "Ethnicity", "Ethnic" }
            };
        }
        #endregion
    }
}
