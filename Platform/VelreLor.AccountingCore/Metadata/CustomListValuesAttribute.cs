using System;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// Marks a property whose allowed values are the string constants of a nested constants class,
    /// e.g. Application "PJ" with ClassName "PJConstants.PJFEquipmentConstants.OwnershipType".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CustomListValuesAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the application code whose constants class holds the list ("PJ" or "JC").
        /// </summary>
        public string Application { get; set; }

        /// <summary>
        /// Gets or sets the dotted path of the constants class, starting with the root class name.
        /// </summary>
        public string ClassName { get; set; }
    }
}
