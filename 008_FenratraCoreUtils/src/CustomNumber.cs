/*
 * Converts non-negative longs to and from strings in a positional base whose digits are an
 * alphabet's characters, most significant first. Default shares one instance with a 34-character
 * alphabet; Create builds one with a caller-supplied alphabet, and the base equals that alphabet's
 * length.
 */
using System;

namespace Fenratra.Core.Utils;

public class CustomNumber
{
    public static CustomNumber Default => _default;

    static readonly CustomNumber _default = new CustomNumber();

    public static CustomNumber Create(string baseChar)
    {
        return new CustomNumber(baseChar);
    }
    
    string _baseChar = "0123456789ABCDEFGHJKLMNPQRSTUVWXYZ";
    private CustomNumber()
    {
        
    }
    private CustomNumber(string baseChar)
    {
        _baseChar = baseChar;
    }
    
    public string Parse(long data)
    {
        string res = String.Empty;
        // The loop stops at zero, so 0 or any negative value yields an empty string.
        while (data > 0)
        {
            // With base 34, Parse(35) works like this: 35 % 34 = 1 gives "1" and data becomes 1,
            // then 1 % 34 = 1 gives "11".
            var remainder = data % _baseChar.Length;//求余
            res = $"{_baseChar[(int)remainder]}{res}";
            data /= _baseChar.Length;
        }

        return res;
    }
    
    public long ToLong(string strNo)
    {
        long res = 0;
        for (int i = 0; i < strNo.Length; i++)
        {
            // Each character's alphabet index is weighted by the base raised to its position from
            // the right, so ToLong("11") = 1·34 + 1 = 35, the inverse of Parse.
            res += _baseChar.IndexOf(strNo[i]) * (long)Math.Pow(_baseChar.Length, strNo.Length - i - 1);
        }
        return res;
    }
}
