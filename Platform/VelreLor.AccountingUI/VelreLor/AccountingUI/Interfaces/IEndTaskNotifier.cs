namespace VelreLor.AccountingUI.Interfaces
{
    /// <summary>
    /// The host's notice that a task window has ended (the host hands it to a setup window).
    /// </summary>
    public interface IEndTaskNotifier
    {
    }
}
