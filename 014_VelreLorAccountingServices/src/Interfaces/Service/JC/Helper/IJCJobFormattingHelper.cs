namespace VelreLor.AccountingServices.Interfaces.Service.JC.Helper
{
    /// <summary>
    /// Checks job ID format.
    /// </summary>
    public interface IJCJobFormattingHelper
    {
        int GetUnformattedIDExpectedLength(int code);
        bool IsJobFormatValid(string job);

    }
}
