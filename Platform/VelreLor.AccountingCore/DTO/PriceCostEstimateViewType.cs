namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The price cost estimate view type values.
    /// </summary>
    public enum PriceCostEstimateViewType
    {
    }
}
