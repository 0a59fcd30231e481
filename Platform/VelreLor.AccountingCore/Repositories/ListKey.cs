using System.Linq;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The text of a key of several columns that sorts as the key does (each part without trailing blanks,
    /// parts joined by a character below every other), for paging lists by key.
    /// </summary>
    public static class ListKey
    {
        /// <summary>The text of a key's parts.</summary>
        public static string Of(params string[] parts)
        {
            return string.Join("\0", parts.Select(p => (p ?? string.Empty).TrimEnd()).ToArray()).TrimEnd('\0');
        }
    }
}
