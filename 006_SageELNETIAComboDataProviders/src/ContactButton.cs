namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// The answers of the create/select-contact question.
    /// </summary>
    public enum ContactButton
    {
        /// <summary>Add a new company.</summary>
        CREATE_NEW_COMPANY,
        /// <summary>Add a new person.</summary>
        CREATE_NEW_PERSON,
        /// <summary>Pick an existing company.</summary>
        SELECT_EXISTING_COMPANY,
        /// <summary>Pick an existing person.</summary>
        SELECT_EXISTING_PERSON,
    }
}
