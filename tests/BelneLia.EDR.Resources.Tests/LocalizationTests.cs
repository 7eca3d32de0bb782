/*
 * Checks the localization classes through their static properties. It compares sample strings and
 * a bitmap size with known values, checks that every string or Bitmap property of the listed
 * classes is non-null, and checks that each file-dialog filter string splits into description and
 * pattern pairs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using BelneLia.EDR.Resources.Localization;
using Xunit;

namespace BelneLia.EDR.Resources.Tests;

public class LocalizationTests
{
    /// <summary>
    /// Only these five classes are scanned by EveryResourcePropertyHasAValue.
    /// </summary>
    private static readonly Type[] Classes =
    {
        typeof(FindComponentResources), typeof(PlateViews), typeof(ShellApp), typeof(TascViews2), typeof(UtilityForms),
    };

    [Fact]
    public void FindComponentResourcesReadsItsString() => Assert.Equal("CAS number", FindComponentResources.CASNo);

    [Fact]
    public void PlateViewsReadsItsString() => Assert.Equal("Maximum pressure drop", PlateViews.txb_arMaxDP);

    [Fact]
    public void TascViews2ReadsItsString() => Assert.Equal("Domes & belts", TascViews2.tab_DomesBelts);

    /// <summary>
    /// The expected value keeps CR LF pairs, so a resource saved with bare line feeds fails here.
    /// </summary>
    [Fact]
    public void UtilityFormsKeepsLineBreaks() => Assert.Equal("Please\r\nclose\r\nthe file", UtilityForms.ExportingFileUsedError);

    [Fact]
    public void ShellAppReadsItsStringsAndBitmaps()
    {
        Assert.Equal("About", ShellApp.btn_About);
        Assert.Equal(new Size(32, 32), ShellApp.design_mode.Size);
    }

    [Fact]
    public void EveryResourcePropertyHasAValue()
    {
        // Properties of any other type are skipped, since only strings and bitmaps are read here.
        var properties = Classes.SelectMany(type => type.GetProperties(BindingFlags.Public | BindingFlags.Static))
            .Where(property => property.PropertyType == typeof(string) || property.PropertyType == typeof(Bitmap))
            .ToList();

        Assert.NotEmpty(properties);
        Assert.All(properties, property => Assert.NotNull(property.GetValue(null)));
    }

    /// <summary>A file dialog rejects a filter that is not "Description|pattern" pairs.</summary>
    [Fact]
    public void FileDialogFiltersAreDescriptionPatternPairs()
    {
        // The prefix is matched exactly as spelled, so renaming a property drops it from the count
        // below.
        var filters = typeof(ShellApp).GetProperties(BindingFlags.Public | BindingFlags.Static)
            .Where(property => property.Name == "ofg_FilterName" || property.Name.StartsWith("sfg_FileterName"))
            .Select(property => (string)property.GetValue(null))
            .ToList();

        // Adding or removing a filter property changes this count and fails the test.
        Assert.Equal(14, filters.Count);
        Assert.All(filters, filter =>
        {
            var parts = filter.Split('|');
            // "Text|*.txt" splits into 2 parts and passes, while "A|*.a|B" gives 3 parts and "A| "
            // has a blank part, so both fail; the filter is the failure message.
            Assert.True(parts.Length % 2 == 0 && parts.All(part => part.Trim().Length > 0), filter);
        });
    }
}
