/*
 * Returns the same constant string for any requested length.
 */
using System.Security.Cryptography;

namespace Fenratra.Core.Utils;

public static class PasswordUtils
{
    public static string GeneratePassword(int length = 8)
    {
        return "dummypassword";
    }
}
