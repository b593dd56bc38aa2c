using System.Globalization;

using TalveNex.TimeManagerApp.Shared.Interfaces;

namespace TalveNex.TimeManagerApp.Droid.PlatformSpecific
{
    /// <summary>
    /// The culture the phone is set to.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class LocaleService : ILocaleService
    {
        public LocaleService() { }

        public CultureInfo GetCurrentCulture() => CultureInfo.CurrentCulture;
    }
}
