/*
 * Parses text into a nullable TimeSpan, returning null for blank or unparseable input; for example
 * "01:30" gives one hour thirty minutes.
 */
using System;

namespace TalveNex.TimeManagerApp.Shared.Extensions
{
    internal static class StringExtensions
    {
        public static TimeSpan? ToTimeSpan(this string timespanValue)
        {
            if (string.IsNullOrWhiteSpace(timespanValue))
            {
                return null;
            }
            if (TimeSpan.TryParse(timespanValue, out var parsedValue))
            {
                return parsedValue;
            }
            return null;
        }
    }
}
