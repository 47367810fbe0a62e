/*
 * Converts yuan amounts into the capital Chinese numerals used on financial documents. The decimal
 * overload rounds to fen and splits the amount into yuan, jiao and fen. It renders the yuan part
 * through IntegerToCapital, then appends jiao and fen or the closing 整. IntegerToCapital splits
 * the integer into four-digit groups and inserts 零 where zeros are skipped.
 */
using System.Text;

namespace DranoNiaCommon.Utils
{
    /// <summary>
    /// 人民币金额转财务大写
    /// </summary>
    public static class EcanRMB
    {
        /// <summary>
        /// Indexed by digit value, so Digits[3] is the capital for 3.
        /// </summary>
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        /// <summary>
        /// Unit for each position of a zero-padded four-digit group, thousands first; the ones
        /// place has none.
        /// </summary>
        private static readonly string[] DigitUnits = { "仟", "佰", "拾", "" };
        /// <summary>
        /// Suffix for each four-digit group, starting from the lowest; the fourth group reuses 万 to
        /// form 万亿, and a fifth group overflows.
        /// </summary>
        private static readonly string[] GroupUnits = { "", "万", "亿", "万" };

        /// <summary>
        /// 金额文字转大写，不是数字时原样返回
        /// </summary>
        public static string CmycurD(string num)
        {
            // Non-numeric text passes through unchanged; parsing follows the current culture.
            return decimal.TryParse(num, out var value) ? CmycurD(value) : num;
        }

        /// <summary>
        /// 金额转大写，如 1001.5 为 壹仟零壹元伍角整
        /// </summary>
        public static string CmycurD(decimal num)
        {
            // Rounds halves away from zero to whole fen. For example, 12.345 becomes 1235 fen,
            // which gives yuan 12, jiao 3 and fen 5.
            var fen = (long)Math.Round(Math.Abs(num) * 100, MidpointRounding.AwayFromZero);
            var yuan = fen / 100;
            var jiao = (int)(fen / 10 % 10);
            fen %= 10;

            // The sign prefix comes from num, while the digits use its absolute value.
            var sb = new StringBuilder(num < 0 ? "负" : string.Empty);
            var integer = IntegerToCapital(yuan);
            if (integer.Length > 0)
            {
                sb.Append(integer).Append('元');
            }

            if (jiao > 0)
            {
                sb.Append(Digits[jiao]).Append('角');
            }
            else if (fen > 0 && integer.Length > 0)
            {
                // A zero jiao between yuan and a nonzero fen needs 零, so 5.05 gives 伍元零伍分.
                sb.Append('零');
            }

            if (fen > 0)
            {
                sb.Append(Digits[(int)fen]).Append('分');
            }
            else if (integer.Length > 0 || jiao > 0)
            {
                sb.Append('整');
            }
            else
            {
                // An amount that rounds to zero renders as 零元整; 0.05 skips this branch and gives
                // just 伍分.
                sb.Append("零元整");
            }

            return sb.ToString();
        }

        private static string IntegerToCapital(long value)
        {
            // Groups are collected lowest first, so 123456789 gives [6789, 2345, 1].
            var groups = new List<int>();
            for (; value > 0; value /= 10000)
            {
                groups.Add((int)(value % 10000));
            }

            // More than four groups, meaning 10^16 yuan or more, throws OverflowException.
            if (groups.Count > GroupUnits.Length)
            {
                throw new OverflowException("金额过大");
            }

            var sb = new StringBuilder();
            var needZero = false;
            for (var g = groups.Count - 1; g >= 0; g--)
            {
                var group = groups[g];
                if (group == 0)
                {
                    // An all-zero group writes nothing. If text has already been written, it flags
                    // a 零 before the next nonzero group.
                    needZero = sb.Length > 0;
                    continue;
                }

                // A group below 1000 that follows earlier output also starts with 零. For example,
                // 10005 gives 壹万零伍.
                if (needZero || (sb.Length > 0 && group < 1000))
                {
                    sb.Append('零');
                }

                var digits = group.ToString("0000");
                var zero = false;
                for (var i = 0; i < 4; i++)
                {
                    var d = digits[i] - '0';
                    if (d == 0)
                    {
                        // Inside a group, a zero flags 零 before the next nonzero digit unless the
                        // text already ends in 零, and trailing zeros add nothing. So 1001 gives
                        // 壹仟零壹 and 1000 gives 壹仟.
                        zero = sb.Length > 0 && !sb.ToString().EndsWith("零");
                        continue;
                    }

                    if (zero)
                    {
                        sb.Append('零');
                    }

                    zero = false;
                    sb.Append(Digits[d]).Append(DigitUnits[i]);
                }

                // The group suffix follows the group's digits, as in 壹万.
                sb.Append(GroupUnits[g]);
                needZero = false;
            }

            return sb.ToString();
        }
    }
}
