namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// The PJF extra list and count.
    /// </summary>
    public class PJFExtraListAndCount
    {
    }
}
