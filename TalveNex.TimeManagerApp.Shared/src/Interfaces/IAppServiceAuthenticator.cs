/*
 * Declares authentication operations: login of a MobileServiceClient with a provider and extra
 * parameters returning a MobileServiceUser, logout, and clearing cookies.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.MobileServices;

namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
	public interface IAppServiceAuthenticator
	{
		void ClearCookies();
		Task<MobileServiceUser> LoginAsync(MobileServiceClient client,
			MobileServiceAuthenticationProvider provider, IDictionary<string, string> extraParameters);

		Task LogoutAsync(IMobileServiceClient client);
	}
}
