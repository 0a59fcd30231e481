namespace Sage.ELNETIA.Licensing.Interfaces
{
    /// <summary>
    /// The description shown for a licence id.
    /// </summary>
    public class LicenseDescriptor
    {
        /// <summary>
        /// Creates the descriptor of a licence id.
        /// </summary>
        public LicenseDescriptor(string id, string description)
        {
            Id = id;
            Description = description;
        }

        /// <summary>
        /// The licence id.
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// The licence's description.
        /// </summary>
        public string Description { get; }
    }
}
