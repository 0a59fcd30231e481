namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The JC percent and production DTO.
    /// </summary>
    public class JCPercentAndProductionDTO
    {
        /// <summary>
        /// Gets or sets the current percent complete.
        /// </summary>
        public double CurrentPercentComplete { get; set; }

        /// <summary>
        /// Gets or sets the current production units in place.
        /// </summary>
        public double CurrentProductionUnitsInPlace { get; set; }

        /// <summary>
        /// Gets or sets the production uo m.
        /// </summary>
        public string ProductionUoM { get; set; }
    }
}
