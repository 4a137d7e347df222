/*
 * Reads the names of the compiled WPF resources from the assembly's g.resources stream, collects
 * every component path that the source under src/ mentions, and asserts each one is built in.
 * Names are lowercased and .xaml is swapped for .baml to match how those keys are stored.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Xunit;

namespace IXVEVO.SCCM.Asset.Tests
{
    public class ResourceTests
    {
        /// <summary>
        /// Every "...;component/..." path in src/ (images by pack URI, SccmTheme.xaml by
        /// LoadComponent) and the generic theme that ThemeInfo points at must be in the assembly.
        /// </summary>
        [Fact]
        public void EveryResourceThatTheSourceNamesIsBuiltIn()
        {
            var built = new HashSet<string>();
            using (var reader = new ResourceReader(typeof(HPSMInfo).Assembly.GetManifestResourceStream("IXVEVO.SCCM.Asset.g.resources")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    built.Add((string)entry.Key);
                }
            }

            // A match such as ";component/Themes/SccmTheme.xaml" yields "themes/sccmtheme.baml",
            // and an image path keeps its extension.
            var named = Directory.GetFiles(SourceFolder(), "*.*", SearchOption.AllDirectories)
                .Where(file => file.EndsWith(".cs") || file.EndsWith(".xaml"))
                .SelectMany(file => Regex.Matches(File.ReadAllText(file), @";component/([^""]+)").Cast<Match>())
                .Select(match => Regex.Replace(match.Groups[1].Value.ToLowerInvariant(), @"\.xaml$", ".baml"))
                .Concat(new[] { "themes/generic.baml" })
                .ToList();

            // These two assertions fail if the scan finds nothing, so an empty or misplaced source
            // folder cannot pass as success.
            Assert.Contains("images/search-clear-query-active.png", named);
            Assert.Contains("themes/sccmtheme.baml", named);
            Assert.All(named, name => Assert.Contains(name, built));
        }

        /// <summary>
        /// CallerFilePath supplies this file's path at compile time, so src/ is found beside tests/
        /// whatever the working directory is.
        /// </summary>
        static string SourceFolder([CallerFilePath] string testFile = "")
        {
            return Path.Combine(Path.GetDirectoryName(testFile), "..", "src");
        }
    }
}
