// Namespaces of the SQL repositories that 014's files import but take nothing from; each holds
// this internal marker so that the imports resolve.
namespace VelreLor.AccountingSQLRepositories.Views
{
    /// <summary>Marks the namespace of the SQL repositories' view helpers.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingSQLRepositories.Helpers
{
    /// <summary>Marks the namespace of the SQL repositories' helpers.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingSQLRepositories.DTO
{
    /// <summary>Marks the namespace of the SQL repositories' transfer objects.</summary>
    internal static class NamespaceMarker
    {
    }
}
