using System.Collections.Generic;

namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The custom labels DTO.
    /// </summary>
    public class CustomLabelsDTO
    {
        /// <summary>
        /// Gets or sets the code phrases.
        /// </summary>
        public List<string> CodePhrases { get; set; }
    }
}
