/*
 * Computes how many units of a chosen DateInterval lie between two DateTimes, measured from date1
 * to date2, so the result is positive when date2 is later. Time-based units truncate the TimeSpan
 * totals toward zero. Calendar units instead compare date fields, and Quarter builds on Month,
 * which builds on Year.
 */
using Microsoft.VisualBasic;

namespace DORBETRA.Elrerio.Model.LINQExtensions
{
    public class DateTimeExtension
    {
        public static long DateDiff(DateInterval interval, System.DateTime date1, System.DateTime date2)
        {
            long result = 0;
            System.TimeSpan ts = date2.Subtract(date1);

            switch (interval)
            {
                case DateInterval.Day:
                case DateInterval.DayOfYear:
                    result = (long)ts.TotalDays;
                    break;
                case DateInterval.Hour:
                    result = (long)ts.TotalHours;
                    break;
                case DateInterval.Minute:
                    result = (long)ts.TotalMinutes;
                    break;
                case DateInterval.Month:
                    // Months ignore the day of month, e.g. Dec 2020 to Jan 2021 gives (1 - 12) +
                    // 12 * 1 = 1.
                    result = (date2.Month - date1.Month) + (12 * DateDiff(DateInterval.Year, date1, date2));
                    break;
                case DateInterval.Quarter:
                    // Ceiling rounds up, so 4 months gives 2 quarters, while -4 months gives -1.
                    result = (long)System.Math.Ceiling(((double) DateDiff(DateInterval.Month, date1, date2) / 3));
                    break;
                case DateInterval.Second:
                    result = (long)ts.TotalSeconds;
                    break;
                case DateInterval.Weekday:
                case DateInterval.WeekOfYear:
                    // Both cases count whole weeks, so 13 days gives 1.
                    result = (long)(ts.TotalDays / 7);
                    break;
                case DateInterval.Year:
                    // Only the year fields are compared, so Dec 31 to the next Jan 1 already
                    // counts as 1.
                    result = date2.Year - date1.Year;
                    break;
            }

            return result;
        }
    }
}
