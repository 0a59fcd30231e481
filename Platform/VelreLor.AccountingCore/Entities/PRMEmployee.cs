using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The PRM Employee record, with the fields the services use.
    /// </summary>
    public class PRMEmployee : EntityBase<string>
    {
        /// <summary>Gets or sets the employee.</summary>
        public string Employee { get; set; }

        /// <summary>Gets or sets the rehire date.</summary>
        public DateTime? Rehire_Date { get; set; }

        /// <summary>Gets or sets the termination date.</summary>
        public DateTime? Termination_Date { get; set; }

        /// <summary>Gets or sets the employee name.</summary>
        public string Employee_Name { get; set; }

        /// <summary>Gets or sets the address 1.</summary>
        public string Address_1 { get; set; }

        /// <summary>Gets or sets the address 2.</summary>
        public string Address_2 { get; set; }

        /// <summary>Gets or sets the title.</summary>
        public string Title { get; set; }

        /// <summary>Gets or sets the occupation.</summary>
        public string Occupation { get; set; }

        /// <summary>Gets or sets the country.</summary>
        public string Country { get; set; }

        /// <summary>Gets or sets the city.</summary>
        public string City { get; set; }

        /// <summary>Gets or sets the state.</summary>
        public string State { get; set; }

        /// <summary>Gets or sets the zip code.</summary>
        public string Zip_Code { get; set; }

        /// <summary>Gets or sets the foreign state.</summary>
        public string Foreign_State { get; set; }

        /// <summary>Gets or sets the foreign postal code.</summary>
        public string Foreign_Postal_Code { get; set; }

        /// <summary>Gets or sets the electronic w2 only.</summary>
        public bool Electronic_W2_Only { get; set; }

        /// <summary>Gets or sets the email address.</summary>
        public string Email_address { get; set; }

        /// <summary>Gets or sets the phone number.</summary>
        public string Phone_Number { get; set; }

        /// <summary>Gets or sets the mobile phone.</summary>
        public string Mobile_Phone { get; set; }

        /// <summary>Gets or sets the pay group.</summary>
        public string Pay_Group { get; set; }

        /// <summary>Gets or sets the gender.</summary>
        public short Gender { get; set; }

        /// <summary>Gets or sets the skill level.</summary>
        public short Skill_Level { get; set; }

        /// <summary>Gets or sets the social security number.</summary>
        public uint Social_Security_Number { get; set; }

        /// <summary>Gets or sets the sm employee.</summary>
        public bool SM_Employee { get; set; }

        /// <summary>Gets or sets the prefer french.</summary>
        public bool Prefer_French { get; set; }

        /// <summary>Gets or sets the birth date.</summary>
        public DateTime? Birth_Date { get; set; }

        /// <summary>Gets or sets the ethnic.</summary>
        public short Ethnic { get; set; }
    }
}
