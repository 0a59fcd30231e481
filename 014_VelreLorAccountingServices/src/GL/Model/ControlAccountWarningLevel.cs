using System.ComponentModel;

namespace VelreLor.AccountingServices.GL.Model
{
    /// <summary>
    /// The levels run from 1 to 3, with higher numbers giving stronger feedback.
    /// </summary>
    public enum ControlAccountWarningLevel
    {
        [Description("No Warning Message")]
        NoWarningMessage = 1,
        [Description("Warning Message")]
        WarningMessage = 2,
        [Description("Error Message")]
        ErrorMessage = 3,
        /// <summary>No warning message, as the JC setup windows name it.</summary>
        DoNotWarn = NoWarningMessage,
        /// <summary>A warning message, as the JC setup windows name it.</summary>
        Warn = WarningMessage,
        /// <summary>An error message, as the JC setup windows name it.</summary>
        Error = ErrorMessage
    }
}
