namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// Why the create/select-contact question is asked; it sets the question's texts.
    /// </summary>
    public enum TextStyle
    {
        /// <summary>The typed name matches no contact.</summary>
        CREATE_A_CONTACT,
        /// <summary>The typed name matches several contacts.</summary>
        MULTIPLE_CONTACTS,
        /// <summary>The user asked to pick a contact.</summary>
        SELECT_A_CONTACT,
        /// <summary>The typed name matches no contact and quick add is not allowed.</summary>
        SELECT_NO_QUICKADD,
    }
}
