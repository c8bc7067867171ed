/*
 * Extension methods that return the start or end boundary of the period around a DateTime: part of
 * the day, the day, the month, the quarter or the year. Each one shifts the date with AddDays,
 * AddMonths or AddYears and prints it with a custom format whose literal digits overwrite the day,
 * month or time. It then parses that text back with Convert.ToDateTime, so the input's own time of
 * day is dropped. Each End is the first instant of the following period and so equals the next
 * Begin; a pair therefore describes the half-open range begin <= t < end.
 */
using System;

namespace ClassLibrary.UserClass
{
    public static class DateTimeHelper
    {
        public static DateTime GetMorningBegin(this DateTime time)
        {
            // The digits in the format are copied literally and the colons take the current
            // culture's time separator; Convert.ToDateTime parses the text with the current
            // culture.
            return Convert.ToDateTime(time.ToString("yyyy-MM-dd 06:00:00"));
        }
        public static DateTime GetMorningEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-MM-dd 12:00:00"));
        }
        public static DateTime GetAfternoonBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-MM-dd 12:00:00"));
        }
        public static DateTime GetAfternoonEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-MM-dd 18:00:00"));
        }
        public static DateTime GetEveningBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-MM-dd 18:00:00"));
        }
        public static DateTime GetEveningEnd(this DateTime time)
        {
            // The evening runs past midnight, so it ends at 06:00 on the next day: 20:00 on any
            // day gives 06:00 on the day after.
            return Convert.ToDateTime(time.AddDays(1).ToString("yyyy-MM-dd 06:00:00"));
        }

        public static DateTime GetYesterdayBegin(this DateTime time)
        {
            // A date-only format yields midnight, so yesterday ends at today's midnight, the same
            // instant GetTodayBegin returns.
            return Convert.ToDateTime(time.AddDays(-1).ToString("yyyy-MM-dd"));
        }
        public static DateTime GetYesterdayEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-MM-dd"));
        }

        public static DateTime GetTodayBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-MM-dd"));
        }
        public static DateTime GetTodayEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.AddDays(1).ToString("yyyy-MM-dd"));
        }

        public static DateTime GetTomorrowBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.AddDays(1).ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Midnight two days ahead, the first instant after tomorrow.
        /// </summary>
        public static DateTime GetTorrowEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.AddDays(2).ToString("yyyy-MM-dd"));
        }
        public static DateTime GetLastMonthBegin(this DateTime time)
        {
            // AddMonths clamps the day to the length of the target month and the format then
            // forces day 01, so the 31st of a month still lands on the 1st of the previous month;
            // January rolls back into December of the prior year.
            return Convert.ToDateTime(time.AddMonths(-1).ToString("yyyy-MM-01"));
        }
        public static DateTime GetLastMonthEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-MM-01"));
        }
        public static DateTime GetThisMonthBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-MM-01"));
        }
        public static DateTime GetThisMonthEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.AddMonths(1).ToString("yyyy-MM-01"));
        }
        public static DateTime GetNextMonthBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.AddMonths(1).ToString("yyyy-MM-01"));
        }
        public static DateTime GetNextMonthEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.AddMonths(2).ToString("yyyy-MM-01"));
        }

        public static DateTime GetFirstQuarterBegin(this DateTime time)
        {
            // The four fixed quarters use the input's own year, whatever month the input falls in.
            return Convert.ToDateTime(time.ToString("yyyy-01-01"));
        }
        public static DateTime GetFirstQuarterEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-04-01"));
        }
        public static DateTime GetSecondQuarterBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-04-01"));
        }
        public static DateTime GetSecondQuarterEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-07-01"));
        }
        public static DateTime GetThirdQuarterBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-07-01"));
        }
        public static DateTime GetThirdQuarterEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-10-01"));
        }
        public static DateTime GetFourthQuarterBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-10-01"));
        }
        public static DateTime GetFourthQuarterEnd(this DateTime time)
        {
            // The year is advanced before the month and day are overwritten, so the fourth quarter
            // ends on January 1 of the next year.
            return Convert.ToDateTime(time.AddYears(1).ToString("yyyy-01-01"));
        }
        public static DateTime GetLastQuarterBegin(this DateTime time)
        {
            // (time.Month - 1) % 3 is the number of months since the current quarter began (0, 1
            // or 2); going back that many plus 3 reaches the previous quarter. For May, 4 % 3 = 1,
            // so AddMonths(-4) gives January, and the format forces day 01.
            return Convert.ToDateTime(time.AddMonths(-3 - (time.Month - 1) % 3).ToString("yyyy-MM-01")); ;
        }
        public static DateTime GetLastQuarterEnd(this DateTime time)
        {
            // Unary minus applies before %, and C# keeps the dividend's sign in a remainder, so
            // for May -4 % 3 is -1 and AddMonths moves back to April, the first month of the
            // quarter.
            return Convert.ToDateTime(time.AddMonths(-(time.Month - 1) % 3).ToString("yyyy-MM-01"));
        }
        public static DateTime GetThisQuarterBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.AddMonths(-(time.Month - 1) % 3).ToString("yyyy-MM-01"));
        }
        public static DateTime GetThisQuarterEnd(this DateTime time)
        {
            // For November, 10 % 3 = 1, so AddMonths(2) gives January and yyyy prints the
            // following year.
            return Convert.ToDateTime(time.AddMonths(3 - (time.Month - 1) % 3).ToString("yyyy-MM-01")); ;
        }
        public static DateTime GetNextQuarterBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.AddMonths(3 - (time.Month - 1) % 3).ToString("yyyy-MM-01"));
        }
        public static DateTime GetNextQuarterEnd(this DateTime time)
        {
            // Six months minus the offset reaches the first month two quarters ahead: for May,
            // AddMonths(5) gives October.
            return Convert.ToDateTime(time.AddMonths(6 - (time.Month - 1) % 3).ToString("yyyy-MM-01")); ;
        }
        public static DateTime GetLastYearBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.AddYears(-1).ToString("yyyy-01-01"));
        }
        public static DateTime GetLastYearEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-01-01"));
        }
        public static DateTime GetThisYearBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.ToString("yyyy-01-01"));
        }
        public static DateTime GetThisYearEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.AddYears (1).ToString("yyyy-01-01"));
        }
        public static DateTime GetNextYearBegin(this DateTime time)
        {
            return Convert.ToDateTime(time.AddYears(1).ToString("yyyy-01-01"));
        }
        public static DateTime GetNextYearEnd(this DateTime time)
        {
            return Convert.ToDateTime(time.AddYears(2).ToString("yyyy-01-01"));
        }
    }
}
