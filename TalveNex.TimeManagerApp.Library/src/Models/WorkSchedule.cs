/*
 * JSON model of one work period, linking an employee GUID and email to a begin and end date-time.
 */
using Newtonsoft.Json;
using System;

namespace TalveNex.TimeManagerApp.Library.Models
{
    public class WorkSchedule
    {
        [JsonProperty("MedewerkerGUID")]
        public string MedewerkerGuid { get; set; }
        [JsonProperty("EMail")]
        public string Email { get; set; }
        /// <summary>
        /// Non-nullable, so a missing key leaves DateTime.MinValue rather than null.
        /// </summary>
        [JsonProperty("BegindatumTijd")]
        public DateTime BeginDateTime { get; set; }
        [JsonProperty("EinddatumTijd")]
        public DateTime EndDateTime { get; set; }
    }
}
