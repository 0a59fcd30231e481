// Namespaces that 014's files import but take nothing from; each holds this internal marker so
// that the imports resolve.
namespace VelreLor.MvvmInfrastructure.ValidationInfra
{
    /// <summary>Marks the namespace of the view-model validation helpers.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.MvvmInfrastructure.MessagingInfra
{
    /// <summary>Marks the namespace of the view-model messaging helpers.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>Marks the namespace of the core repositories.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.Helpers
{
    /// <summary>Marks the namespace of the core helpers.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.Interfaces.IRepositories
{
    /// <summary>Marks the namespace of the repository interfaces.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.Interfaces.DTO
{
    /// <summary>Marks the namespace of the transfer object interfaces.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.WebServiceModels
{
    /// <summary>Marks the namespace of the web service models.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.DAO
{
    /// <summary>Marks the namespace of the data access objects.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.DAO.SQL
{
    /// <summary>Marks the namespace of the SQL data access objects.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.SUDA
{
    /// <summary>Marks the namespace of the replica helpers.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.PersistenceHelpers
{
    /// <summary>Marks the namespace of the persistence helpers.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.Filter
{
    /// <summary>Marks the namespace of the filters.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.DatabaseHelpers
{
    /// <summary>Marks the namespace of the database helpers.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingCore.Common
{
    /// <summary>Marks the namespace of the common core classes.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AcctgInfrastructure.Interfaces.Data
{
    /// <summary>Marks the namespace of the infrastructure data interfaces.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.AccountingService.Logs
{
    /// <summary>Marks the namespace of the service logs.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.Worker.Common.Tracing
{
    /// <summary>Marks the namespace of the worker tracing.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.LicenseAdmin.Core.Interfaces
{
    /// <summary>Marks the namespace of the licence administration interfaces.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.Accounting.Validation
{
    /// <summary>Marks the namespace of the accounting validation.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Sage.Business.ELNETIA.DataEngine.Interfaces
{
    /// <summary>Marks the namespace of the data engine interfaces.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Sage.SharedDTOs.FieldReports
{
    /// <summary>Marks the namespace of the shared field report transfer objects.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Sage.SharedDTOs.Validators
{
    /// <summary>Marks the namespace of the shared validators.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Sage.SharedDTOs.RFIs
{
    /// <summary>Marks the namespace of the shared RFI transfer objects.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace Sage.SharedDTOs.MetaData
{
    /// <summary>Marks the namespace of the shared metadata transfer objects.</summary>
    internal static class NamespaceMarker
    {
    }
}

namespace VelreLor.Extensions
{
    /// <summary>Marks the namespace of the general extensions.</summary>
    internal static class NamespaceMarker
    {
    }
}
