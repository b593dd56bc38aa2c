using System.Globalization;

namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
    /// <summary>
    /// Platform-specific implementation of system localization support.
    /// </summary>
    public interface ILocaleService
    {
        /// <summary>
        /// Returns the culture the device is set to, read through the platform implementation.
        /// </summary>
        CultureInfo GetCurrentCulture();
    }
}
