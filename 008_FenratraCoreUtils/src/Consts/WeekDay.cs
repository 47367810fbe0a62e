/*
 * Fixed set of the seven weekdays, each pairing a DayOfWeek value with its Chinese label for
 * display; this class passes itself as the first type argument of ConstBase.
 */
using Fenratra.Core.Utils;

namespace Fenratra.Core.Consts;

public class WeekDay : ConstBase<WeekDay, DayOfWeek>
{
    /// <summary>
    /// The fields run from Monday to Sunday, although the DayOfWeek enum itself starts at Sunday
    /// (0).
    /// </summary>
    public static readonly LabelValuePair<DayOfWeek> Monday = new(DayOfWeek.Monday, "星期一");
    public static readonly LabelValuePair<DayOfWeek> Tuesday = new(DayOfWeek.Tuesday, "星期二");
    public static readonly LabelValuePair<DayOfWeek> Wednesday = new(DayOfWeek.Wednesday, "星期三");
    public static readonly LabelValuePair<DayOfWeek> Thursday = new(DayOfWeek.Thursday, "星期四");
    public static readonly LabelValuePair<DayOfWeek> Friday = new(DayOfWeek.Friday, "星期五");
    public static readonly LabelValuePair<DayOfWeek> Saturday = new(DayOfWeek.Saturday, "星期六");
    public static readonly LabelValuePair<DayOfWeek> Sunday = new(DayOfWeek.Sunday, "星期日");
}
