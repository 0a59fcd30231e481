namespace VelreLor.AccountingCore.DTO.Enum
{
    /// <summary>
    /// The PJ change request detail types values.
    /// </summary>
    public enum PJChangeRequestDetailTypes
    {
        /// <summary>
        /// The change order value.
        /// </summary>
        ChangeOrder,
        /// <summary>
        /// The commitment value.
        /// </summary>
        Commitment
    }
}
