using System;

namespace VelreLor.AccountingCore.Metadata
{
    /// <summary>
    /// Names the data file column a property of a DTO stands for.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PervasiveNameAttribute : Attribute
    {
        /// <summary>
        /// Gets or sets the column name.
        /// </summary>
        public string PervasiveName { get; set; }
    }
}
