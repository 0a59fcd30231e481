namespace Sage.ELNETIA.ComboDataProviders
{
    /// <summary>
    /// The kinds of contact of a job contact list: the values of CTTYPE (ABM_MASTER_CONTACT) and GMTYPE
    /// (ABM_MASTER_GROUP_MEMBER); type 3, which the lists leave out, is a group.
    /// </summary>
    public enum JCLContactType : short
    {
        /// <summary>A person.</summary>
        Person = 1,
        /// <summary>A company.</summary>
        Company = 2,
    }
}
