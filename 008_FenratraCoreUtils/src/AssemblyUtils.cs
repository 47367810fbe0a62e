/*
 * Reads the product name from the AssemblyProduct attribute of either the assembly that defines T
 * or the entry assembly; if that attribute or the entry assembly is absent, the null dereference
 * throws NullReferenceException.
 */
using System.Reflection;

namespace Fenratra.Core.Utils;

public static class AssemblyUtils
{
    public static string GetProductName<T>()
    {
        return typeof(T).Assembly.GetCustomAttribute<AssemblyProductAttribute>()!.Product;
    }
    
    public static string GetProductName()
    {
        return Assembly.GetEntryAssembly()!.GetCustomAttribute<AssemblyProductAttribute>()!.Product;
    }
}
