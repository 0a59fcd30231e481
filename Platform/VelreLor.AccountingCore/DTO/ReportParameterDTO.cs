using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The report parameter DTO.
    /// </summary>
    public class ReportParameterDTO
    {
        /// <summary>
        /// Gets or sets the hidden.
        /// </summary>
        public bool Hidden { get; set; }

        /// <summary>
        /// Gets or sets the list.
        /// </summary>
        public List<string> List { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the parameter type.
        /// </summary>
        public string ParameterType { get; set; }

        /// <summary>
        /// Gets or sets the prompt.
        /// </summary>
        public string Prompt { get; set; }

        /// <summary>
        /// Gets or sets the range end value.
        /// </summary>
        public string RangeEndValue { get; set; }

        /// <summary>
        /// Gets or sets the range start value.
        /// </summary>
        public string RangeStartValue { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the value type.
        /// </summary>
        public string ValueType { get; set; }
    }
}
