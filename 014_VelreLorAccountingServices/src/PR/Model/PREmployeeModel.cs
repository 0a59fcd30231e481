namespace VelreLor.AccountingServices.PR.Model
{
    #region Directives
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using AccountingServices.Common;
    #endregion

    /// <summary>
    /// PR model for Employee
    /// </summary>
    public class PREmployeeModel : SetupModelBase<string>, IDataErrorInfo
    {
        #region Properties

        /// <summary>
        /// PrimaryKey property
        /// Identifies the record to server
        /// </summary>
        public override string PrimaryKey { get { return Id; } set { Id = value; } }
        
		/// <summary>
        /// Gets or sets the employee Id (Primary key)
        /// </summary>
        public string Id { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee Name
        /// </summary>
        public string Name { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee title
        /// </summary>
        public string Title { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee Occupation
        /// </summary>
        public string Occupation { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee Country Code
        /// </summary>
        public string Country { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee address1
        /// </summary>
        public string Address1 { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee address2
        /// </summary>
        public string Address2 { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee city
        /// </summary>
        public string City { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee state
        /// </summary>
        public string State { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee zip
        /// </summary>
        public string Zip { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee foreignState
        /// </summary>
        public string ForeignState { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee foreignZip
        /// </summary>
        public string ForeignZip { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee electronicW2
        /// </summary>
        public bool ElectronicW2 { get { return GetPropertyValue<bool>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee email
        /// </summary>
        public string Email { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee phone number
        /// </summary>
        public string Phone { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee mobile number
        /// </summary>
        public string Mobile { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee payGroup
        /// </summary>
        public string PayGroup { get { return GetPropertyValue<string>(); } set { SetPropertyValue(value); } }
        
        /// <summary>
        /// Gets or sets the employee gender
        /// </summary>
        public PREmployeeGender Gender { get { return GetPropertyValue<PREmployeeGender>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee skillLevel
        /// </summary>
        public PREmployeeSkillLevel SkillLevel { get { return GetPropertyValue<PREmployeeSkillLevel>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee Ethnicity
        /// </summary>
        public PREmployeeEthnicity Ethnicity { get { return GetPropertyValue<PREmployeeEthnicity>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee SMEmployee
        /// </summary>
        public bool SMEmployee { get { return GetPropertyValue<bool>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// Gets or sets the employee PreferFrench
        /// </summary>
        public bool PreferFrench { get { return GetPropertyValue<bool>(); } set { SetPropertyValue(value); } }

        /// <summary>
        /// GEts and sets employee BirthDate
        /// </summary>
        public DateTime? BirthDate { get { return GetPropertyValue<DateTime?>(); } set { SetPropertyValue(value); } }

		/// <summary>
        /// Gets or sets the SSN value in hybrid format with the dashes.
        /// </summary>
        public string SSNFormatted
        {
            get
            {
				// A valid number is always shown from the numeric SSN in the form 123-45-6789.
				// Otherwise the raw text the user last entered is returned, so invalid input stays
				// visible for correction.
				if (IsValidSSN)
				{
					return SSN.ToString("###-##-####", CultureInfo.InvariantCulture);
				}
				else
				{
					return GetPropertyValue<string>();
				}
            }

            set
            {
                // The raw text is stored first, so the getter can echo it back while the SSN is
                // invalid.
                SetPropertyValue(value);
                uint ssnVlaue;
                // Dashes are removed before parsing, so "123-45-6789" and "123456789" give the
                // same value. A null value throws here. Text that does not parse as an unsigned
                // integer sets SSN to 0, and 0 fails the range check.
                if (uint.TryParse(value.Replace("-", ""), out ssnVlaue))
                {
                    SSN = ssnVlaue;
                }
                else
                {
                    SSN = 0;
                }
            }
        }

        /// <summary>
        /// Gets or sets SSN - Social Security number
        /// </summary>
        public uint SSN { get { return GetPropertyValue<uint>(); } set { if (SetPropertyValue(value)) OnPropertyChanged("SSNFormatted"); } }

        #endregion

        #region IDataErrorInfo Implementation

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        /// <param name="columnName">
        /// Property name from which to get the validation message
        /// </param>
        /// <returns>
        /// Validation message for the property indicated by the <paramref name="columnName"/> parameter
        /// </returns>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "Phone":
                        // A null Phone passes this check; only an empty string is reported as
                        // missing.
                        if ((this.Phone != null) && this.Phone.Length == 0)
                        {
                            return "Enter a value for this required field.";
                        }

                        break;
                    // Both property names share one rule, so a bound field reports the same error
                    // whichever property it is bound to.
                    case "SSN":
                    case "SSNFormatted":
                        if (!IsValidSSN)
                        {
                            return "Invalid Social security number";
                        }

                        break;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        public string Error
        {
            // The object-level error is always null; errors are reported per property only.
            get { return null; }
        }

        #endregion

        #region Local Properties

        /// <summary>
        /// Gets a value indicating whether the user entered SSN is valid
        /// </summary>
        private bool IsValidSSN 
        { 
            get 
            { 
                // Valid means exactly nine digits with no leading zero, that is, 100000000 through
                // 999999999. Zero, the value set for unparsable input, is always invalid.
                return !(SSN < 100000000 || SSN > 999999999); 
            } 
        }
        #endregion

    }       
}
