namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Table names of Project Management by key type (imported with <c>using static</c> by the visitor service).
    /// </summary>
    public static class PJTableNameByKeyTypeConstants
    {
    }
}
