namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJCR save price cost section error DTO.
    /// </summary>
    public class PJCRSavePriceCostSectionErrorDTO
    {
        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        public PJCRSavePriceCostSectionErrorDTO.ErrorCategory Category { get; set; }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        public double Index { get; set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        public double Sequence { get; set; }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        public PJCRSavePriceCostSectionErrorDTO.ErrorType Type { get; set; }

        /// <summary>
        /// The error category values.
        /// </summary>
        public enum ErrorCategory
        {
            /// <summary>
            /// The constraint violation value.
            /// </summary>
            ConstraintViolation,
            /// <summary>
            /// The error value.
            /// </summary>
            Error,
            /// <summary>
            /// The invalid model state value.
            /// </summary>
            InvalidModelState,
            /// <summary>
            /// The modification not possible value.
            /// </summary>
            ModificationNotPossible,
            /// <summary>
            /// The show after save value.
            /// </summary>
            ShowAfterSave
        }

        /// <summary>
        /// The error code values.
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// The concurrency error value.
            /// </summary>
            ConcurrencyError
        }

        /// <summary>
        /// The error type values.
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// The added value.
            /// </summary>
            Added,
            /// <summary>
            /// The altered value.
            /// </summary>
            Altered,
            /// <summary>
            /// The deleted value.
            /// </summary>
            Deleted
        }
    }
}
