/*
 * Supplies the current time as formatted strings, the Monday-to-Sunday week around a date, and a
 * random date-time within a day span and a time-of-day window. It also parses dates written as
 * day, three-letter English month and year. One static Random is shared by every call to
 * GetRandomDateTime.
 */
using System;
using System.Globalization;

namespace Fenratra.Core.Utils;

public static class DateTimeUtils
{
    static Random random = new Random();
    
    public static DateTime Now => DateTime.Now;
    
    /// <summary>
    /// 当前
    /// </summary>
    public static string SystemDate => Now.ToString("yyyy-MM-dd");
    /// <summary>
    /// 当前
    /// </summary>
    public static string SystemTime => Now.ToString("HH:mm:ss");
    /// <summary>
    /// 当前
    /// </summary>
    public static string SystemDateTime => Now.ToString("yyyy-MM-dd HH:mm:ss");

    public static (DateTime StartDate, DateTime EndDate) GetWeekRange(DateTime? baseDate = null)
    {
        baseDate ??= DateTime.Now;
        baseDate = baseDate.Value.Date;
        // DayOfWeek numbers Sunday as 0; turning that into 7 makes Monday the first day. For a
        // Wednesday (3), start is −2 days (Monday) and end is +4 days (Sunday); for a Sunday,
        // start is −6 and end is +0. Both results are at midnight.
        var weekOfDay = (int)baseDate.Value.DayOfWeek;
        if (weekOfDay == 0)
        {
            weekOfDay = 7;
        }

        var startDate = baseDate.Value.AddDays(-weekOfDay + 1);
        var endDate = baseDate.Value.AddDays(7 - weekOfDay);
        return (startDate, endDate);
    }
    
	public static DateTime GetRandomDateTime(DateTime fromDate, DateTime toDate, TimeOnly? fromTime, TimeOnly? toTime)
	{
		// days is the rounded number of whole days between the two dates, and the offset is drawn
		// from 0 up to days − 1. When days is 0, the result falls on fromDate's day. A toDate
		// before fromDate makes days negative, and Random.Next then throws.
		var days = Convert.ToInt32((toDate - fromDate).TotalDays);
		var date = fromDate.Date.AddDays(random.Next(0, days));

		fromTime ??= TimeOnly.MinValue;
		toTime ??= TimeOnly.MaxValue;
		
		var mindate = TimeOnly.MinValue;
		// Times become seconds since midnight. For 09:00 to 18:00, min is 32400 and max is 64800,
		// and the added seconds fall in [min, max). A null bound widens the window to the start or
		// end of the day.
		var min = Convert.ToInt32((fromTime.Value - mindate).TotalSeconds);
		var max = Convert.ToInt32((toTime.Value - mindate).TotalSeconds);

		date = date.AddSeconds(random.Next(min, max));

		return date;
	}
	
    public static bool TryParseExact(string strDate, out DateTime result)
    {
        // Month abbreviations are matched against invariant (English) names. Any parse failure,
        // including null input, is caught and reported as false with DateTime.MinValue.
        try
        {
            var format = "ddMMMyyyy";
            result = DateTime.ParseExact(strDate, format, CultureInfo.InvariantCulture, DateTimeStyles.None);
            return true;
        }
        catch
        {
            result = DateTime.MinValue;
            return false;
        }
    }
}
