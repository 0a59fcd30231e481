// The desktop's object model namespace that AatrixEnumerations.cs names in a using; nothing of it is used.
namespace Sage.ELNETIA.ObjectModel
{
}
