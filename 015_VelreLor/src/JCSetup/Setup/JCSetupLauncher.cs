/*
 * Loads a compiled XAML resource dictionary from the executing assembly's embedded WPF resources.
 * It searches the ".g.resources" table for the first entry whose key contains the given name, then
 * replays that entry's BAML into a live object graph. It returns null when there is no resource
 * table, no matching entry, or the loaded root is not a ResourceDictionary.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Baml2006;
using System.Xaml;

namespace VelreLor.JCSetup.Setup
{
    /// <summary>
    /// JCSetupLauncher
    /// </summary>
    public class JCSetupLauncher
    {
        /// <summary>
        /// Gets the resource dictionary.
        /// </summary>
        /// <param name="bamlFileName">Name of the baml file.</param>
        /// <returns>the window resources or a result of null if not found.</returns>
        public static ResourceDictionary GetResourceDictionary(string bamlFileName)
        {
            ResourceDictionary rd = null;

            var assem = Assembly.GetExecutingAssembly();
            // WPF stores compiled XAML in a manifest resource named after the assembly, so an
            // assembly "Foo" gives "Foo.g.resources".
            var resourceName = assem.GetName().Name + ".g.resources";
            var stream = assem.GetManifestResourceStream(resourceName);
            if (stream != null)
            {
                using (var reader = new ResourceReader(stream))
                {
                    // Keys are matched as case-insensitive substrings, so "styles" matches a key
                    // such as "themes/styles.baml". Non-string keys become empty and only match an
                    // empty name, while an empty name matches every entry. Only entries whose
                    // value is a Stream go on to be read.
                    foreach (Baml2006Reader bamlReader in reader.Cast<System.Collections.DictionaryEntry>()
                                                         .Select(entry => new {entry, key = entry.Key as string ?? string.Empty})
                                                         .Where(c => c.key.IndexOf(bamlFileName, StringComparison.OrdinalIgnoreCase) != -1)
                                                         .Select(c => c.entry.Value)
                                                         .OfType<Stream>()
                                                         .Select(bamlStream => new Baml2006Reader(bamlStream)))
                    {
                        // The writer uses the reader's schema context so the XAML types read from
                        // the BAML resolve in the writer.
                        using (var writer = new XamlObjectWriter(bamlReader.SchemaContext))
                        {
                            while (bamlReader.Read())
                            {
                                writer.WriteNode(bamlReader);
                            }
                            // The cast yields null when the root is another type, such as a
                            // Window, and the loop still stops.
                            rd = writer.Result as ResourceDictionary;
                            // Only the first matching entry is materialized; any later matches are
                            // ignored.
                            break;
                        }
                    }
                }
            }
            return rd;
        }
    }
}
