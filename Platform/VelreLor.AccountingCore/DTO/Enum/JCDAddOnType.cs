namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The JCD add on type values.
    /// </summary>
    public enum JCDAddOnType
    {
        /// <summary>
        /// The markup value.
        /// </summary>
        Markup,
        /// <summary>
        /// The modifier value.
        /// </summary>
        Modifier,
        /// <summary>
        /// The subtotal value.
        /// </summary>
        subtotal
    }
}
