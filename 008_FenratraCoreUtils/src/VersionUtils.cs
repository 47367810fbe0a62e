/*
 * Reads the version from the entry assembly's name.
 */
using System.Reflection;

namespace Fenratra.Core.Utils;

public static class VersionUtils
{
    public static Version GetEntryAssemblyVersion()
    {
        return Assembly.GetEntryAssembly()!.GetName().Version;
    }
}
