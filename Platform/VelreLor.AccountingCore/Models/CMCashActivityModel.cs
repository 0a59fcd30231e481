namespace VelreLor.AccountingCore.Models
{
    /// <summary>
    /// The CM cash activity model.
    /// </summary>
    public class CMCashActivityModel
    {
    }
}
