using System;
using System.Drawing;
using System.Reflection;
using BelneLia.EDR.Resources.Localization;

namespace ResourceLookup;

/// <summary>
/// Prints one member of a class in BelneLia.EDR.Resources.Localization, read through the class's
/// own public static property: a string as it is, a bitmap as its width and height.
/// Usage: mono ResourceLookup.exe CLASS MEMBER
/// </summary>
internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: ResourceLookup.exe CLASS MEMBER");
            return 2;
        }

        var type = typeof(ShellApp).Assembly.GetType(typeof(ShellApp).Namespace + "." + args[0]);
        if (type == null)
        {
            Console.Error.WriteLine($"unknown class: {args[0]}");
            return 1;
        }

        var property = type.GetProperty(args[1], BindingFlags.Public | BindingFlags.Static);
        if (property == null || (property.PropertyType != typeof(string) && property.PropertyType != typeof(Bitmap)))
        {
            Console.Error.WriteLine($"unknown member of {args[0]}: {args[1]}");
            return 1;
        }

        var value = property.GetValue(null);
        if (value is Bitmap bitmap)
            Console.WriteLine($"{bitmap.Width}x{bitmap.Height}");
        else
            Console.WriteLine(value);
        return 0;
    }
}
