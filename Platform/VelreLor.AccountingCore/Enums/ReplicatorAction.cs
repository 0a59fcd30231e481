namespace VelreLor.AccountingCore.Enums
{
    /// <summary>
    /// What happened to a replicated row that the replicator is told about.
    /// </summary>
    public enum ReplicatorAction
    {
    }
}
