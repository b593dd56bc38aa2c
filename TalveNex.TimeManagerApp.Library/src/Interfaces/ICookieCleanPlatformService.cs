/*
 * Abstraction over a platform-dependent operation that removes stored cookies.
 */
namespace TalveNex.TimeManagerApp.Library.Interfaces
{
    public interface ICookieCleanPlatformService
    {
        void RemoveCookies();
    }
}
