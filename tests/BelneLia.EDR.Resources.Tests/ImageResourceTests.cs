/*
 * Checks the localization assembly's images in two ways. One test loads an icon through the
 * Properties.Resources accessor. The other checks that every path EDRImageResources passes to
 * GetImageSource is among the packed g.resources entries, reading that source from a copy embedded
 * in the test assembly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using BelneLia.EDR.Resources.Localization;
using Xunit;

namespace BelneLia.EDR.Resources.Tests;

public class ImageResourceTests
{
    private static readonly Assembly ResourcesAssembly = typeof(ShellApp).Assembly;

    [Fact]
    public void FiredHeaterIconLoadsThroughPropertiesResources()
    {
        var resources = ResourcesAssembly.GetType("BelneLia.EDR.Resources.Properties.Resources", true);
        // The lookup asks only for non-public static properties, so a public FiredHeater_32 would
        // not be found.
        var property = resources.GetProperty("FiredHeater_32", BindingFlags.NonPublic | BindingFlags.Static);

        var icon = Assert.IsType<Icon>(property.GetValue(null));
        Assert.Equal(new Size(32, 32), icon.Size);
    }

    /// <summary>
    /// WPF does not run here, so the packed images are read from the assembly's g.resources, whose
    /// keys are the paths in lower case; the paths come from EDRImageResources' own source.
    /// </summary>
    [Fact]
    public void EveryImageThatEDRImageResourcesNamesIsPacked()
    {
        string source;
        using (var reader = new StreamReader(typeof(ImageResourceTests).Assembly.GetManifestResourceStream("EDRImageResources.cs")))
            source = reader.ReadToEnd();
        // Only calls with a literal string argument match; GetImageSource("Foo.png") gives the
        // expected key images/foo.png.
        var paths = Regex.Matches(source, "GetImageSource\\(\"([^\"]+)\"\\)").Cast<Match>()
            .Select(m => ("images/" + m.Groups[1].Value).ToLowerInvariant()).Distinct().ToList();

        var packed = new HashSet<string>();
        using (var reader = new ResourceReader(ResourcesAssembly.GetManifestResourceStream("BelneLia.EDR.Resources.g.resources")))
        {
            var entries = reader.GetEnumerator();
            while (entries.MoveNext())
                packed.Add((string)entries.Key);
        }

        // Without this check, an empty path list would let Assert.All pass with nothing compared.
        Assert.NotEmpty(paths);
        Assert.All(paths, path => Assert.Contains(path, packed));
    }
}
