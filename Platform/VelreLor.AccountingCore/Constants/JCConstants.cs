namespace VelreLor.AccountingCore.Constants
{
    /// <summary>
    /// Constants of Job Cost; the root the metadata service walks for "JC" fixed choice lists.
    /// </summary>
    public static class JCConstants
    {
    }
}
