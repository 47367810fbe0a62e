/*
 * Time-of-day value wrapping a TimeSpan; it offers only its bounds and a subtraction that returns
 * the TimeSpan difference.
 */
namespace System;

/// <summary>
/// 一天中的时刻（.NET Framework 4.8 没有 TimeOnly）
/// </summary>
public readonly struct TimeOnly
{
    private readonly TimeSpan _time;

    private TimeOnly(TimeSpan time)
    {
        _time = time;
    }

    public static TimeOnly MinValue => new(TimeSpan.Zero);

    /// <summary>
    /// One tick before midnight, 23:59:59.9999999.
    /// </summary>
    public static TimeOnly MaxValue => new(TimeSpan.FromDays(1) - TimeSpan.FromTicks(1));

    public static TimeSpan operator -(TimeOnly t1, TimeOnly t2) => t1._time - t2._time;
}
