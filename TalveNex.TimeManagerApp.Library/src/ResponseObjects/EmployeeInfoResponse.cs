/*
 * Holds one employee's record. Each property carries a Description attribute whose text is a
 * column name, so a property's name and its column name can differ, for example EmailAddress and
 * Email. Text values are strings, while dates and numbers are nullable.
 */
using System;
using System.ComponentModel;

namespace TalveNex.TimeManagerApp.Library.ResponseObjects
{
    public sealed class EmployeeInfoResponse
    {
        [Description("GUID")]
        public string EmployeeId { get; set; }

        [Description("Code")]
        public string EmployeeCode { get; set; }

        [Description("Naam")]
        public string DisplayName { get; set; }

        [Description("Voornaam")]
        public string Firstname { get; set; }

        [Description("Achternaam")]
        public string Lastname { get; set; }

        [Description("Tel")]
        public string PhoneNumber { get; set; }

        [Description("Mobiel")]
        public string MobilePhoneNumber { get; set; }

        [Description("Email")]
        public string EmailAddress { get; set; }

        [Description("Functie")]
        public string JobDescription { get; set; }

        [Description("Organisatorische_eenheid2")]
        public string OrganizationalUnit { get; set; }

        [Description("Omschrijving")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable so an absent date is null and not confused with DateTime.MinValue.
        /// </summary>
        [Description("Startdatum")]
        public DateTime? StartDate { get; set; }

        [Description("Einddatum")]
        public DateTime? EndDate { get; set; }

        [Description("Kostenplaats")]
        public int? CostCenter { get; set; }

        [Description("Kostendrager")]
        public int? CostUnit { get; set; }

        [Description("Koppeling_rooster")]
        public int? EmployeeScheduleId { get; set; }

        [Description("Aantal_FTE")]
        public double? FullTimeRatio { get; set; }

        /// <summary>
        /// Any lookup by this attribute text must use it verbatim, including the four trailing
        /// underscores.
        /// </summary>
        [Description("Parttime____")]
        public double? PartTimePercentage { get; set; }

        [Description("Leidinggevende")]
        public string ManagerCode { get; set; }

        [Description("Naam_2")]
        public string ManagerName { get; set; }
    }
}
