/*
 * Produces random decimal numbers of a given digit count from the cryptographic
 * RandomNumberGenerator, and combines a 3-digit key with a 4-digit code into a one-time code.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;

namespace Fenratra.Core.Utils;

public static class CodeUtils
{
    public static int Random(int length) 
    {
        var start = 1;
        for (var i = 1; i < length; i++)
        {
            start *= 10;
        }

        // For length 4, start is 1000 and end is 10000; GetInt32 excludes its upper bound, so
        // results run from 1000 to 9999. A length of 0 or 1 leaves start at 1, giving 1 to 9.
        var end = start * 10;

        return RandomNumberGenerator.GetInt32(start, end);
    }

    public static OnetimeCode OnetimeCode()
    {
        return new OnetimeCode { Key = Random(3).ToString(), Code = Random(4).ToString() };
    }
}

public class OnetimeCode
{
    public string Key { get; set; }
    
    [DisplayName("验证码")]
    public string Code { get; set; }

    public override string ToString()
    {
        // A 3-digit Key and a 4-digit Code print as, for example, "123-4567".
        return Key + "-" + Code;
    }
}
