namespace BelneLia.EDR;

internal class EDRVersionInfo
{
    public const string CompanyName = "Northwind Engineering Ltd.";
    public const string LegalTrademark = "BelneLia is a registered trademark of Northwind Engineering Ltd.";
    public const string LegalCopyright = "Copyright © Northwind Engineering Ltd. 2008-2020";
    public const string ProductName = "Exchanger Design & Rating";
    public const string VisibleVersionName = "V12";
    public const short CopyrightFrom = 2008;
    public const short CopyrightTo = 2020;
    public const string FileVersion = "38.0.0.380";
    /// <summary>
    /// Both this path and FileVersion are compile-time constants, so assemblies that read them keep
    /// the values they were built with until they are rebuilt.
    /// </summary>
    public const string registryKeyPath = "Software\\BelneLia\\B-JAC\\13.2";
    public const string InternalVersion = "38.0";
}
