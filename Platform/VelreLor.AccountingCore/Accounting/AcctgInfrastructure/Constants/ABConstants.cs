namespace VelreLor.AcctgInfrastructure.Constants
{
    /// <summary>
    /// Codes of the address book: contact types and address types.
    /// </summary>
    public static class ABConstants
    {
        /// <summary>
        /// Type of an address book contact (ABContact.Type).
        /// </summary>
        public enum ContactTypeEnum : short
        {
            /// <summary>A company.</summary>
            Company = 1,
            /// <summary>A person.</summary>
            Person = 2,
            /// <summary>A company (the name the contact service uses).</summary>
            ABContactTypeEnumCompany = Company,
            /// <summary>A person (the name the contact service uses).</summary>
            ABContactTypeEnumPerson = Person
        }

        /// <summary>
        /// Type of an address of a company or person.
        /// </summary>
        public enum AddressType : short
        {
            /// <summary>The business address of a person.</summary>
            PersonBusiness = 5
        }

        /// <summary>
        /// Key values of the address types of ABCompanyPersonAddress.
        /// </summary>
        public enum AddressTypeEnum : short
        {
            /// <summary>The one address a person has (type 5).</summary>
            ABCompanyPersonAddressTypeKeyPerson = 5
        }
    }
}
