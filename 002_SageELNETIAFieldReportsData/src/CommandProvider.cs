/*
 * Implements IDbCommands with a lookup returning an empty string for any command name, and keeps
 * private defaults naming a stored-procedures assembly and type.
 */
using System.Data.SqlClient;
using Sage.Configuration;
using Sage.Data.AOF;

namespace Sage.ELNETIA.FieldReportsData
{
  public class CommandProvider : IDbCommands
  {
    private string _defaultAssembly = "tsPath://Shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll";
    private string _defaultType = "Sage.ELNETIA.FieldReportsStoredProcedures";

    public string Command(string commandName)
    {
      return "";
    }
    private string DefaultAssembly
    {
      get
      {
        return PathRegistrar.ResolveUrl(_defaultAssembly);
      }
    }
    private string DefaultType
    {
      get
      {
        return _defaultType;
      }
    }
  }
}
