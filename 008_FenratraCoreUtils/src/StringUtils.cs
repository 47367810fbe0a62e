/*
 * Wildcard matching built on Regex, plus Left and Right substring helpers that clamp the requested
 * length. Patterns are escaped, then * and ? are turned back into regex wildcards, so every other
 * character matches literally.
 */
using System;
using System.Text.RegularExpressions;

namespace Fenratra.Core.Utils;

public static class StringUtils
{
    /// <summary>
    /// Converts a wildcard to a regex.
    /// </summary>
    /// <param name="wildcardPattern">The wildcard pattern to convert. Syntax similar to DOS wildcards is fully supported (ex: *.doc).</param>
    /// <param name="addBeginEnd">是否增加Regex的^$标记</param>
    /// <returns></returns>
    public static string WildcardToRegex(string wildcardPattern, bool addBeginEnd = true)
    {
        // Regex.Escape turns ? into \? and * into \*, and the replaces undo this. For example,
        // "a?.txt" becomes a.\.txt, or ^a.\.txt$ with addBeginEnd.
        var value = Regex.Escape(wildcardPattern)
            .Replace("\\?", ".")
            .Replace("\\*", ".*");
        if (addBeginEnd)
        {
            value = "^" + value + "$";
        }

        return value;
    }

    public static bool IsMatchWildcard(string wildcardPattern, string value, RegexOptions regexOptions = RegexOptions.IgnoreCase, bool addBeginEnd = true)
    {
        var pattern = WildcardToRegex(wildcardPattern, addBeginEnd);
        // Case is ignored by default. Pass addBeginEnd as false to find the pattern anywhere
        // inside value.
        return Regex.IsMatch(value, pattern, regexOptions);
    }

    public static bool HasWildcardChar(this string? value)
    {
        if (value == null)
        {
            return false;
        }

        return value.Contains("*") || value.Contains("?");
    }

    /// <summary>
    /// Zero or negative length gives an empty string, and a length above value's length gives the
    /// whole string. A null value throws once length is positive.
    /// </summary>
    public static string Left(this string value, int length)
    {
        if (length <= 0)
        {
            return string.Empty;
        }

        if (length > value.Length)
        {
            return value;
        }

        return value.Substring(0, length);
    }

    /// <summary>返回字符串中从最右侧开始的特定数量的字符。</summary>
    public static string Right(this string value, int length)
    {
        // Clamped in the same way as Left. For example, "abcdef".Right(2) is "ef".
        if (length <= 0)
        {
            return string.Empty;
        }

        if (value.Length < length)
        {
            return value;
        }

        return value.Substring(value.Length - length, length);
    }
}
