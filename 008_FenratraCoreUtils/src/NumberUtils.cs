/*
 * Converts a decimal number given as text into another numbering style chosen by name, and
 * converts Excel column letters into numbers. Supported styles include circled digits, Roman
 * numerals, full-width digits and Excel column letters. Styles come from the NumberTypes list,
 * looked up by name. A name not in that list, which includes several of the NumberType constants,
 * leaves the input unchanged. Input that does not fit the chosen style is also returned as given.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Fenratra.Core.Utils;

public static class NumberUtils
{
    public const string NumberType01 = "阿拉伯数字";

    public const string NumberType02 = "单圈数字⓪-㊿";

    public const string NumberType03 = "双圈数字⓵-⓾";

    public const string NumberType04 = "实心圆圈数字⓿-⓴";

    public const string NumberType05 = "单圈汉字数字㊀-㊉";

    public const string NumberType06 = "带括号汉字数字㈠-㈩";

    public const string NumberType07 = "带圆括号阿拉伯数字⑴-⒇";

    public const string NumberType08 = "罗马数字Ⅰ-Ⅻ";

    public const string NumberType09 = "全角数字０-９";

    public const string NumberType10 = "粗体数字𝟎-𝟵";

    public const string NumberType11 = "带点数字⒈-⒛";

    public const string NumberType12 = "带逗号数字🄁-🄊";

    public const string NumberType13 = "四角框数字㉈㉉㉊㉋㉌㉍㉎㉏";

    public const string NumberType14 = "月份㋀-㋋";

    public const string NumberType15 = "日期㏠-㏾";

    public const string NumberType16 = "小时㍘-㍰";

    public const string NumberType17 = "整数转Excel字母列号";

    public const string NumberType18 = "Excel字母列号转整数";

    public const string NumberType19 = "数学双击数字𝟘-𝟡";

    public const string NumberType20 = "数学Sans-Serif数字𝟢-𝟫";

    public const string NumberType21 = "数学Sans-Serif粗体数字𝟬-𝟵";

    public const string NumberType22 = "数学等距零数字𝟶-𝟿";

    /// <summary>
    /// For whole-number styles, index n of Value holds the symbol for n, so index 0 is a
    /// placeholder where the style has no zero. For the full-replace style, index d maps the single
    /// digit d. The last two entries carry their own name as Value and are handled by name in
    /// ConvertNumber.
    /// </summary>
    public static readonly IReadOnlyList<NumberType> NumberTypes = new List<NumberType>
    {
        new NumberType("阿拉伯数字","0123456789",isArabicNumber:true),
        new NumberType("单圈数字⓪-㊿", "⓪①②③④⑤⑥⑦⑧⑨⑩⑪⑫⑬⑭⑮⑯⑰⑱⑲⑳㉑㉒㉓㉔㉕㉖㉗㉘㉙㉚㉛㉜㉝㉞㉟㊱㊲㊳㊴㊵㊶㊷㊸㊹㊺㊻㊼㊽㊾㊿"),
        new NumberType("双圈数字⓵-⓾", "0⓵⓶⓷⓸⓹⓺⓻⓼⓽⓾"),
        new NumberType("实心圆圈数字⓿-⓴", "⓿❶❷❸❹❺❻❼❽❾❿⓫⓬⓭⓮⓯⓰⓱⓲⓳⓴"),
        new NumberType("单圈汉字数字㊀-㊉", "0㊀㊁㊂㊃㊄㊅㊆㊇㊈㊉"),
        new NumberType("带括号汉字数字㈠-㈩", "0㈠㈡㈢㈣㈤㈥㈦㈧㈨㈩"),
        new NumberType("带圆括号阿拉伯数字⑴-⒇", "0⑴⑵⑶⑷⑸⑹⑺⑻⑼⑽⑾⑿⒀⒁⒂⒃⒄⒅⒆⒇"),
        new NumberType("罗马数字Ⅰ-Ⅻ", "NⅠⅡⅢⅣⅤⅥⅦⅧⅨⅩⅪⅫ"),
        new NumberType("全角数字０-９", "０１２３４５６７８９", true),
        new NumberType("带点数字⒈-⒛", "0⒈⒉⒊⒋⒌⒍⒎⒏⒐⒑⒒⒓⒔⒕⒖⒗⒘⒙⒚⒛"),
        new NumberType("四角框数字㉈㉉㉊㉋㉌㉍㉎㉏", "㉈㉉㉊㉋㉌㉍㉎㉏"),
        new NumberType(NumberType17, NumberType17),
        new NumberType(NumberType18, NumberType18)
    };

    public static string ConvertNumber(string numType, string strNo)
    {
        if (numType == NumberType01)
        {
            return strNo;
        }

        // Names missing from the list, such as NumberType10, return the input.
        var type = NumberTypes.FirstOrDefault(x => x.Name == numType);
        if (type == null)
        {
            return strNo;
        }

        // The eight symbols stand for 10 to 80 in steps of ten. For example, "30" is at index 2 of
        // the list and returns the third symbol. Any other text, including "35" or "030", is
        // returned as is.
        if (type.Name == NumberType13)
        {
            var list = new List<string> { "10", "20", "30", "40", "50", "60", "70", "80" };
            if (list.Any(x => x == strNo))
            {
                return type.Value[list.IndexOf(strNo)].ToString();
            }

            return strNo;
        }

        if (type.Name == NumberType18)
        {
            // The check upper-cases the input, so lowercase letters pass and are handed to
            // ExcelUtils.ColumnToIndex as given.
            if (!Regex.IsMatch(strNo.ToUpper(), "^[A-Z]+$"))
            {
                return strNo;
            }

            return ExcelUtils.ColumnToIndex(strNo).ToString();
        }

        // Every remaining style needs an integer, so text such as "12a" comes back unchanged.
        if (!int.TryParse(strNo, out var no))
        {
            return strNo;
        }

        if (type.Name == NumberType17)
        {
            // Zero and negative numbers have no column letters and come back as the parsed
            // number's text.
            if (no <= 0)
            {
                return no.ToString();
            }

            return ExcelUtils.IndexToColumn(no);
        }

        // The number indexes the lookup string directly. For example, 3 in the Roman style gives
        // Ⅲ. Numbers past the end, such as 13 there, fall through and return the input. Leading
        // zeros are parsed away, so "07" gives Ⅶ.
        if (!type.IsFullReplace && no >= 0 && type.Value.Length > no)
        {
            return type.Value[no].ToString();
        }

        // Each digit character is replaced on its own, so "42" becomes two full-width digits.
        if (type.IsFullReplace)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < strNo.Length; i++)
            {
                // TryParse also takes a sign and surrounding spaces, which stay as they are.
                sb.Append(char.IsDigit(strNo[i]) ? type.Value[strNo[i] - '0'] : strNo[i]);
            }

            return sb.ToString();
        }

        return strNo;
    }

    public static int DeConvertNumber(string type, string value)
    {
        return 0;
    }

    /// <summary>
    /// 0123456789
    /// </summary>
    /// <param name="txt"></param>
    /// <returns></returns>
    public static bool IsAllNumber(string txt)
    {
        // Only ASCII 0 to 9 count. Null or empty input returns false, as do signs, spaces and
        // other digits.
        if (string.IsNullOrEmpty(txt))
        {
            return false;
        }

        var str = "0123456789";
        foreach (var chr in txt)
        {
            if (!str.Contains(chr))
            {
                return false;
            }
        }

        return true;
    }
}

/// <summary>
/// One numbering style: Name is the key that ConvertNumber searches for, and Value is the symbol
/// string it indexes.
/// </summary>
public class NumberType
{
    public NumberType(string name, string value, bool isFullReplace = false, bool isArabicNumber = false)
    {
        Name = name;
        Value = value;
        IsFullReplace = isFullReplace;
        IsArabicNumber = isArabicNumber;
    }

    public string Name { get; set; }

    public string Value { get; set; }

    /// <summary>
    /// 如果为true, 将各个数字全部替换
    /// 如果为false, 将整个数字替换
    /// </summary>
    public bool IsFullReplace { get; set; }

    /// <summary>
    /// 是否为阿拉伯数字
    /// </summary>
    public bool IsArabicNumber { get; set; }
}
