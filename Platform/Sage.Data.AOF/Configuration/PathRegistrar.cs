using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Sage.Configuration
{
    /// <summary>
    /// Resolves the program's path URLs: <c>tsPath://Shared/X</c> is X in the folder the running program's assemblies are in.
    /// </summary>
    public static class PathRegistrar
    {
        /// <summary>The local path of a URL; a plain path is given back as it is.</summary>
        public static string ResolveUrl(string url)
        {
            Match match = Regex.Match(url ?? string.Empty, @"^tspath://shared/?(.*)$", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return url;
            }

            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, match.Groups[1].Value);
        }
    }
}
