/*
 * Holds one employee's weekly schedule. For each day from Monday to Sunday it keeps the hours as a
 * nullable double and the start, end and break times as strings, each tagged with a Description
 * naming its column. ScheduleDataQuery in AppConstants selects only GUID, Code, Naam and the
 * Monday to Friday hours, start and end columns, so the break and weekend properties have no
 * counterpart column in that result set.
 */
using System.ComponentModel;

namespace TalveNex.TimeManagerApp.Library.ResponseObjects
{
    public sealed class ScheduleInfoResponse
    {

        [Description("GUID")]
        public string EmployeeId { get; set; }

        [Description("Code")]
        public string EmployeeCode { get; set; }

        [Description("Naam")]
        public string DisplayName { get; set; }


        /// <summary>
        /// Nullable, so a day with no hours value is null and distinct from 0 hours.
        /// </summary>
        [Description("Uren_Maandag")]
        public double? HoursMonday { get; set; }

        /// <summary>
        /// Start and end times stay text rather than TimeSpan, so any parsing into times happens
        /// wherever the values are read. The day name is lowercase here but capitalised in the
        /// Uren_ and Pauzeduur_ attributes, matching the column names in ScheduleDataQuery.
        /// </summary>
        [Description("Begintijd_maandag")]
        public string StartTimeMonday { get; set; }

        [Description("Eindtijd_maandag")]
        public string EndTimeMonday { get; set; }

        [Description("Pauzeduur_Maandag")]
        public string BreakTimeMonday { get; set; }


        [Description("Uren_Dinsdag")]
        public double? HoursTuesday { get; set; }

        [Description("Begintijd_dinsdag")]
        public string StartTimeTuesday { get; set; }

        [Description("Eindtijd_dinsdag")]
        public string EndTimeTuesday { get; set; }

        [Description("Pauzeduur_Dinsdag")]
        public string BreakTimeTuesday { get; set; }


        [Description("Uren_Woensdag")]
        public double? HoursWednesday { get; set; }

        [Description("Begintijd_woensdag")]
        public string StartTimeWednesday { get; set; }

        [Description("Eindtijd_woensdag")]
        public string EndTimeWednesday { get; set; }

        [Description("Pauzeduur_Woensdag")]
        public string BreakTimeWednesday { get; set; }


        [Description("Uren_Donderdag")]
        public double? HoursThursday { get; set; }

        [Description("Begintijd_donderdag")]
        public string StartTimeThursday { get; set; }

        [Description("Eindtijd_donderdag")]
        public string EndTimeThursday { get; set; }

        [Description("Pauzeduur_Donderdag")]
        public string BreakTimeThursday { get; set; }


        [Description("Uren_Vrijdag")]
        public double? HoursFriday { get; set; }

        [Description("Begintijd_vrijdag")]
        public string StartTimeFriday { get; set; }

        [Description("Eindtijd_vrijdag")]
        public string EndTimeFriday { get; set; }

        [Description("Pauzeduur_Vrijdag")]
        public string BreakTimeFriday { get; set; }


        /// <summary>
        /// The Saturday and Sunday columns do not appear in ScheduleDataQuery at all, unlike the
        /// weekday break columns, which are present there but commented out.
        /// </summary>
        [Description("Uren_Zaterdag")]
        public double? HoursSaturday { get; set; }

        [Description("Begintijd_zaterdag")]
        public string StartTimeSaturday { get; set; }

        [Description("Eindtijd_zaterdag")]
        public string EndTimeSaturday { get; set; }

        [Description("Pauzeduur_Zaterdag")]
        public string BreakTimeSaturday { get; set; }


        [Description("Uren_Zondag")]
        public double? HoursSunday { get; set; }

        [Description("Begintijd_zondag")]
        public string StartTimeSunday { get; set; }

        [Description("Eindtijd_zondag")]
        public string EndTimeSunday { get; set; }

        [Description("Pauzeduur_Zondag")]
        public string BreakTimeSunday { get; set; }
    }
}
