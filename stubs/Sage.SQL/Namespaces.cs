// Stand-in for SQL Server's client library (Sage.SQL): namespaces that 014's files import but take
// nothing from; each holds this internal marker so that the imports resolve.
namespace Sage.SQL.Models.Request
{
    /// <summary>Marks the namespace of the request models.</summary>
    internal static class NamespaceMarker
    {
    }
}
