using System.Reflection;
using BelneLia.EDR;

[assembly: AssemblyCompany(EDRVersionInfo.CompanyName)]
[assembly: AssemblyProduct(EDRVersionInfo.ProductName)]
[assembly: AssemblyCopyright(EDRVersionInfo.LegalCopyright)]
[assembly: AssemblyTrademark(EDRVersionInfo.LegalTrademark)]
[assembly: AssemblyFileVersion(EDRVersionInfo.FileVersion)]
[assembly: AssemblyVersion(EDRVersionInfo.InternalVersion)]
