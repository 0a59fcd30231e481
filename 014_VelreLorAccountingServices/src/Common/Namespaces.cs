// Namespaces of this part that some files import but that hold no class in the tree; each
// holds this internal marker so that the imports resolve.
namespace VelreLor.AccountingServices.DTO
{
    /// <summary>Marks the namespace of the services' transfer objects.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingServices.Utilities
{
    /// <summary>Marks the namespace of the services' utilities.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingServices.Exceptions
{
    /// <summary>Marks the namespace of the services' exceptions.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingServices.GL.Common
{
    /// <summary>Marks the namespace of the general ledger helpers.</summary>
    internal static class NamespaceMarker
    {
    }
}
