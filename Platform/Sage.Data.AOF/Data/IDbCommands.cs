namespace Sage.Data.AOF
{
    /// <summary>A provider of command texts by name (e.g. the "ELNETIA_PJ_DbCommands" of the P/J move jobs data).</summary>
    public interface IDbCommands
    {
        /// <summary>The text of a command ("" when the provider has none of that name).</summary>
        string Command(string commandName);
    }
}
