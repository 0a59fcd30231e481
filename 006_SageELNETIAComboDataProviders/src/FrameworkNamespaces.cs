// The framework namespaces AddressbookProvider.cs names in its using lines and takes no type from.
namespace Sage.Core
{
}

namespace Sage.AOF.Standard.Framework.Entity
{
}
