// Namespaces of the transfer objects that some files of part 014 import but whose classes they
// do not use; each holds this internal marker so that the imports resolve.

namespace VelreLor.AccountingCore.DTO.StoredProcedureParameters
{
    /// <summary>Marks the namespace of the stored procedures' parameter objects.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.DTO.SubDTO
{
    /// <summary>Marks the namespace of the transfer objects nested in others.</summary>
    internal static class NamespaceMarker
    {
    }
}
