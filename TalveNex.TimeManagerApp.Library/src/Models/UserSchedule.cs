/*
 * Newtonsoft.Json model of an employee's weekly schedule with Dutch JSON keys, holding hours,
 * start time, end time and break length for Monday to Friday only. Hours are nullable doubles,
 * while start, end and break values stay strings and are not parsed here, so callers must
 * interpret their format themselves. Saturday and Sunday have no fields.
 */
using Newtonsoft.Json;

namespace TalveNex.TimeManagerApp.Library.Models
{
    public sealed class UserSchedule
    {
        /// <summary>
        /// The JSON key "GUID" maps here as a string, so no Guid parsing or validation happens on
        /// deserialization.
        /// </summary>
        [JsonProperty("GUID")]
        public string EmployeeId { get; set; }

        [JsonProperty("Code")]
        public string EmployeeCode { get; set; }

        [JsonProperty("Naam")]
        public string DisplayName { get; set; }

        #region Hours, Time and Break.
        /// <summary>
        /// Nullable, so a JSON null or a missing key leaves null instead of failing or reading as
        /// zero hours.
        /// </summary>
        [JsonProperty("Uren_Maandag")]
        public double? HoursMonday { get; set; }

        /// <summary>
        /// On serialization the keys are written exactly as declared, so the output mixes lowercase
        /// day names here with capitalized ones in the Uren and Pauzeduur keys.
        /// </summary>
        [JsonProperty("Begintijd_maandag")]
        public string StartTimeMonday { get; set; }

        [JsonProperty("Eindtijd_maandag")]
        public string EndTimeMonday { get; set; }

        /// <summary>
        /// Break length stays a raw string; no duration format is enforced.
        /// </summary>
        [JsonProperty("Pauzeduur_Maandag")]
        public string BreakTimeMonday { get; set; }

        [JsonProperty("Uren_Dinsdag")]
        public double? HoursTuesday { get; set; }

        [JsonProperty("Begintijd_dinsdag")]
        public string StartTimeTuesday { get; set; }

        [JsonProperty("Eindtijd_dinsdag")]
        public string EndTimeTuesday { get; set; }

        [JsonProperty("Pauzeduur_Dinsdag")]
        public string BreakTimeTuesday { get; set; }

        [JsonProperty("Uren_Woensdag")]
        public double? HoursWednesday { get; set; }

        [JsonProperty("Begintijd_woensdag")]
        public string StartTimeWednesday { get; set; }

        [JsonProperty("Eindtijd_woensdag")]
        public string EndTimeWednesday { get; set; }

        [JsonProperty("Pauzeduur_Woensdag")]
        public string BreakTimeWednesday { get; set; }

        [JsonProperty("Uren_Donderdag")]
        public double? HoursThursday { get; set; }

        [JsonProperty("Begintijd_donderdag")]
        public string StartTimeThursday { get; set; }

        [JsonProperty("Eindtijd_donderdag")]
        public string EndTimeThursday { get; set; }

        [JsonProperty("Pauzeduur_Donderdag")]
        public string BreakTimeThursday { get; set; }

        [JsonProperty("Uren_Vrijdag")]
        public double? HoursFriday { get; set; }

        [JsonProperty("Begintijd_vrijdag")]
        public string StartTimeFriday { get; set; }

        [JsonProperty("Eindtijd_vrijdag")]
        public string EndTimeFriday { get; set; }

        [JsonProperty("Pauzeduur_Vrijdag")]
        public string BreakTimeFriday { get; set; }
        #endregion
    }
}
