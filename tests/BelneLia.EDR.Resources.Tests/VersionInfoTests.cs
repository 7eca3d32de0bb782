/*
 * Checks that the built localization assembly's file version, company attribute and assembly
 * version equal the EDRVersionInfo constants compiled into it.
 */
using System.Diagnostics;
using System.Reflection;
using BelneLia.EDR.Resources.Localization;
using Xunit;

namespace BelneLia.EDR.Resources.Tests;

public class VersionInfoTests
{
    private static string Constant(Assembly assembly, string name)
    {
        var versionInfo = assembly.GetType("BelneLia.EDR.EDRVersionInfo", true);
        // GetRawConstantValue reads a const field's compiled value without any instance.
        return (string)versionInfo.GetField(name).GetRawConstantValue();
    }

    [Fact]
    public void BuiltAssemblyCarriesTheVersionConstants()
    {
        var assembly = typeof(ShellApp).Assembly;
        var file = FileVersionInfo.GetVersionInfo(assembly.Location);

        Assert.Equal(Constant(assembly, "FileVersion"), file.FileVersion);
        Assert.Equal(Constant(assembly, "CompanyName"), assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company);
        Assert.Equal(Constant(assembly, "InternalVersion"), assembly.GetName().Version.ToString(2));
    }
}
