/*
 * Runs the door-unlock page: on appearance it resolves the platform door service, and only for
 * test users it initializes that service, reuses a stored access token while its JWT expiry is
 * still ahead, or else signs in through WebAuthenticator. Once signed in, it restores a cached
 * device registration and gives the door service a mobile key, taken from cache or fetched over
 * HTTP. Tokens, the registration JSON and the key persist in Preferences across visits, while the
 * service instance lives only while the page is shown. Registration posts the service's public
 * key, and opening the door reports progress through DoorStatus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using TalveNex.Toolkit.Base.Helpers;
using TalveNex.Toolkit.XamarinForms;
using TalveNex.Toolkit.XamarinForms.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using TalveNex.TimeManagerApp.Shared.Models.DoorService;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
	public class DoorUnlockViewModel : BaseViewModel
	{
		/// <summary>
		/// Set while an open attempt runs; both CanOpenDoor and ExecOpenDoor read it, so a second
		/// tap cannot start an overlapping attempt.
		/// </summary>
		private bool _isOpening;
		/// <summary>
		/// Registration parsed for the current installation; null enables RegisterDeviceCmd and
		/// skips the mobile key fetch.
		/// </summary>
		private RegisteredDeviceResponse _deviceRegistration;
		/// <summary>
		/// Resolved in OnPageAppearing and nulled in OnPageDisappearing, so the commands and key
		/// methods rely on the page being shown.
		/// </summary>
		private IDoorService _doorService;
		private string _doorStatus;
		/// <summary>
		/// Joins installation id and key data in the stored MobileKey, so GetMobileKey can check
		/// the owner and split off the key.
		/// </summary>
		private const string MobileKeySeparator = "__==__";
		private bool _authenticated;
		private bool _isDoorTestUser;
		private Uri _authorizeUri;
		private Uri _callbackUri;

		public DoorUnlockViewModel()
		{
			Title = "Deur open";
			OpenDoorCmd = new Command(ExecOpenDoor, CanOpenDoor);
			RegisterDeviceCmd = new Command(ExecRegister, CanRegister);

			// The authorize URI is built once here, so its login_hint keeps the user name stored
			// at construction time.
			InitializeAuthenticator();
		}

		public Command OpenDoorCmd { get; }
		public Command RegisterDeviceCmd { get; }

		/// <summary>
		/// Not raised automatically; code that changes _deviceRegistration calls OnPropertyChanged
		/// for it explicitly.
		/// </summary>
		public bool DeviceNotRegistered => !IsTestUser || _deviceRegistration == null;
		public bool IsDoorTestUser
		{
			get => _isDoorTestUser;
			set => SetProperty(ref _isDoorTestUser, value);
		}

		public string DoorStatus
		{
			get => _doorStatus;
			set => SetProperty(ref _doorStatus, value);
		}
		/// <summary>
		/// Each read goes to Preferences, and assigning null removes the entry instead of storing
		/// null; the properties below follow the same pattern.
		/// </summary>
		private string AccessToken
		{
			get => Preferences.Get("SecStoragePlugin_Salto-AccessToken", null);
			set
			{
				if (value == null)
					Preferences.Remove("SecStoragePlugin_Salto-AccessToken");
				else
					Preferences.Set("SecStoragePlugin_Salto-AccessToken", value);
			}
		}

		private string IdToken
		{
			get => Preferences.Get("SecStoragePlugin_Salto-IdToken", null);
			set
			{
				if (value == null)
					Preferences.Remove("SecStoragePlugin_Salto-IdToken");
				else
					Preferences.Set("SecStoragePlugin_Salto-IdToken", value);
			}
		}

		private string RefreshToken
		{
			get => Preferences.Get("SecStoragePlugin_Salto-RefreshToken", null);
			set
			{
				if (value == null)
					Preferences.Remove("SecStoragePlugin_Salto-RefreshToken");
				else
					Preferences.Set("SecStoragePlugin_Salto-RefreshToken", value);
			}
		}

		/// <summary>
		/// Stored as installation id, separator, key data, tying the cached key to one
		/// installation.
		/// </summary>
		private string MobileKey
		{
			get => Preferences.Get("SecStoragePlugin_Salto-MobileKey", null);
			set
			{
				if (value == null)
					Preferences.Remove("SecStoragePlugin_Salto-MobileKey");
				else
					Preferences.Set("SecStoragePlugin_Salto-MobileKey", value);
			}
		}

		/// <summary>
		/// Raw JSON body of a successful registration response, parsed back by
		/// LoadDeviceRegistration.
		/// </summary>
		private string DeviceRegistration
		{
			get => Preferences.Get("SecStoragePlugin_Salto-DeviceRegistration", null);
			set
			{
				if (value == null)
					Preferences.Remove("SecStoragePlugin_Salto-DeviceRegistration");
				else
					Preferences.Set("SecStoragePlugin_Salto-DeviceRegistration", value);
			}
		}

		protected override async void OnPageAppearing()
		{
			base.OnPageAppearing();
			if (_doorService == null)
				_doorService = DependencyService.Get<IDoorService>();
			// Users without test access, or platforms without a door service, stop here without
			// any sign-in.
			IsDoorTestUser = _doorService != null && IsTestUser;
			if (!IsDoorTestUser)
				return;

			// Initialization runs on the main thread with the installation id, and only while the
			// current instance reports it is not initialized.
			if (_doorService != null && !_doorService.Initialized)
				await MainThread.InvokeOnMainThreadAsync(() => _doorService.InitializeService(MobileService.InstallationId))
					.ConfigureAwait(false);

			// A stored token counts only while the expiry decoded from its JWT is after UtcNow; a
			// token that fails to decode is ignored, leaving _authenticated unchanged.
			if (!string.IsNullOrWhiteSpace(AccessToken))
			{
				var expires = DateTime.MinValue;
				try
				{
					expires =
						JwtTokenHelper.ExtractExpirationDateJwtJson(JwtTokenHelper.DecodeJwtToken(AccessToken));
					_authenticated = expires > DateTime.UtcNow;
				}
				catch (Exception)
				{
				}
			}

			if (!_authenticated)
				await Authenticate();
			if (_authenticated)
			{
				LoadDeviceRegistration();
				await MainThread.InvokeOnMainThreadAsync(() => OnPropertyChanged(nameof(DeviceNotRegistered)));
				// Only a loaded registration leads to a key fetch, because GetMobileKey reads
				// _deviceRegistration's Id and Uid.
				if (_deviceRegistration != null)
				{
					var mobileKey = await GetMobileKey();
					_doorService.MobileKey = mobileKey;
				}
			}
		}

		protected override void OnPageDisappearing()
		{
			// Cleanup runs before Dispose, and nulling the field makes the next appearance resolve
			// a new instance.
			_doorService?.Cleanup();
			_doorService?.Dispose();
			_doorService = null;
			base.OnPageDisappearing();
		}

		/// <summary>
		/// ConfigureAwait(false) lets callers continue off the main thread after the status update
		/// has been applied there.
		/// </summary>
		private ConfiguredTaskAwaitable SetStatus(string statusText)
		{
			return MainThread.InvokeOnMainThreadAsync(() => { DoorStatus = statusText; })
				.ConfigureAwait(false);
		}

		private bool CanOpenDoor()
		{
			return !_isOpening;
		}

		private void ExecOpenDoor()
		{
			if (_isOpening)
				return;
			// Flag and CanExecute change synchronously, before the work is queued, so the button
			// disables immediately; the finally clears the flag even if OpenDoor throws.
			_isOpening = true;
			OpenDoorCmd.ChangeCanExecuteSafe();
			Device.BeginInvokeOnMainThread(async () =>
			{
				try
				{
					try
					{
						await SetStatus("Trying to open door...");
						var success = await _doorService.OpenDoor(CancellationToken.None).ConfigureAwait(false);
						if (success)
							await SetStatus("Door opened...");
						else
							await SetStatus("Unable to open door...");
					}
					catch (Exception e)
					{
						// Failures are reported with the installation id and end as an error
						// status rather than propagating.
						Crashes.TrackError(e, new Dict(AppCenterHelper.InitializeViewModelProperties(this, false))
						{
							{ "ErrorMessage", "Error opening door!" },
							{ "DoorDeviceUid", Settings.Current.MobileInstallationId},
							{ "DoorDeviceName", ""},
						});
						await SetStatus("Error opening door!");
					}

				}
				finally
				{
					_isOpening = false;
					OpenDoorCmd.ChangeCanExecuteSafe();
				}
			});
		}

		private bool CanRegister()
		{
			return _deviceRegistration == null;
		}

		/// <summary>
		/// Reuses a valid cached registration, else posts a new one, then fetches the mobile key;
		/// the finally refreshes DeviceNotRegistered and the command, so a successful registration
		/// disables the button.
		/// </summary>
		private async void ExecRegister()
		{
			RegisterDeviceCmd.ChangeCanExecuteSafe();
			try
			{
				// False covers no cache, a cached error body, and a registration that belongs to
				// another installation.
				if (!LoadDeviceRegistration())
					_deviceRegistration = await EnsureDeviceRegistered();
				await MainThread.InvokeOnMainThreadAsync(() => OnPropertyChanged(nameof(DeviceNotRegistered)));
				if (_deviceRegistration != null)
				{
					var mobileKey = await GetMobileKey();
					_doorService.MobileKey = mobileKey;
				}
			}
			finally
			{
				await MainThread.InvokeOnMainThreadAsync(() => OnPropertyChanged(nameof(DeviceNotRegistered)));
				RegisterDeviceCmd.ChangeCanExecuteSafe();
			}
        }

        /// <summary>
        /// Signs in to the door service in the browser: the identity provider redirects to the intervening
        /// server, which redeems the code and returns the tokens to the app's callback. A cancelled or
        /// failed sign-in leaves the page unauthenticated.
        /// </summary>
        private async Task Authenticate()
		{
			try
			{
				var result = await WebAuthenticator.AuthenticateAsync(_authorizeUri, _callbackUri).ConfigureAwait(false);
				// All three tokens are overwritten; a null value removes its stored entry through
				// the setters, and only a non-blank access token marks the page authenticated.
				AccessToken = result.AccessToken;
				IdToken = result.IdToken;
				RefreshToken = result.RefreshToken;
				_authenticated = !string.IsNullOrWhiteSpace(AccessToken);
			}
			catch (TaskCanceledException)
			{
			}
			catch (Exception e)
			{
				// Other failures are reported, and _authenticated keeps its previous value.
				Crashes.TrackError(e, new Dict(AppCenterHelper.InitializeViewModelProperties(this, false))
				{
					{ "ErrorMessage", "Error signing in to the door service!" },
				});
			}
        }

		/// <summary>
		/// Builds the door service's OpenID Connect authorize request for the signed-in user. The
		/// identity provider returns the code to the intervening server, and the app's callback URI
		/// travels in state for the intervening server to send the tokens back to.
		/// </summary>
		private void InitializeAuthenticator()
		{
			_callbackUri = AppParameters.AzureAppRedirectUrl;
			var query = new Dictionary<string, string>
			{
				{ "client_id", AppParameters.DoorService.ClientId },
				{ "response_type", "code" },
				{ "scope", AppParameters.DoorService.Scopes },
				{ "redirect_uri", AppParameters.DoorService.IdentityProviderRedirectUrl.AbsoluteUri },
				{ "login_hint", Settings.Current.MobileUserName },
				{ "state", _callbackUri.AbsoluteUri },
			};
			// Only the values are URI-escaped, and the leading slash makes the path replace any
			// path of IdentityProviderUrl rather than extend it.
			_authorizeUri = new Uri(AppParameters.DoorService.IdentityProviderUrl, "/connect/authorize?" +
				string.Join("&", query.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value))));
		}

		/// <summary>
		/// Returns true only when cached JSON parses to a registration whose Uid equals the current
		/// installation id. A cached error body is deleted; a mismatched Uid returns false but
		/// keeps the cache and the current field.
		/// </summary>
		private bool LoadDeviceRegistration()
		{
			if (string.IsNullOrWhiteSpace(DeviceRegistration))
				return false;

			// Errors are detected by the substring "ErrorCode" rather than by parsing.
			if (DeviceRegistration.Contains("ErrorCode"))
			{
				DeviceRegistration = null;
				_deviceRegistration = null;
				return false;
			}

			var deviceResponse = JsonConvert.DeserializeObject<RegisteredDeviceResponse>(DeviceRegistration);
			if (deviceResponse?.Uid != Settings.Current.MobileInstallationId)
				return false;
			_deviceRegistration = deviceResponse;
			return true;
		}

		/// <summary>
		/// Posts this installation's id, public key and name; returns the parsed registration and
		/// caches its raw body, or null after an error body or an exception.
		/// </summary>
		private async Task<RegisteredDeviceResponse> EnsureDeviceRegistered()
		{
			var url = new Uri(AppParameters.DoorService.DoorServiceBaseUrl, "/v1.1/me/devices");
			HttpClient client = null;
			HttpRequestMessage request = null;
			HttpResponseMessage response = null;
			// The name joins the platform device name and the user name with an underscore.
			var deviceRegistration = new RegisterDeviceRequest()
			{
				DeviceUID = Settings.Current.MobileInstallationId,
				PublicKey = _doorService.PublicKey,
				DeviceName = DeviceInfo.Name + "_" + Settings.Current.MobileUserName
			};
			try
			{
				client = new HttpClient();
				client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AccessToken);
				request = new HttpRequestMessage
				{
					Method = HttpMethod.Post,
					RequestUri = url,
					Content = new StringContent(JsonConvert.SerializeObject(deviceRegistration), Encoding.UTF8,
						"application/json")
				};
				request.Content.Headers.ContentType = new MediaTypeWithQualityHeaderValue("application/json")
				{
					CharSet = "UTF-8"
				};
				request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", AccessToken);
				response = await client.SendAsync(request, HttpCompletionOption.ResponseContentRead);
				var responseContent = await response.Content.ReadAsStringAsync();
				// Any body containing "ErrorCode" counts as failure whatever the status code, and
				// clears the cached registration.
				if (responseContent.Contains("ErrorCode"))
				{
					DeviceRegistration = null;
					return null;
				}
				
				var registrationResponse = JsonConvert.DeserializeObject<RegisteredDeviceResponse>(responseContent);
				// Caching the raw body lets LoadDeviceRegistration restore the registration on
				// later visits without a request.
				DeviceRegistration = responseContent;
				return registrationResponse;
			}
			catch (Exception e)
			{
				Crashes.TrackError(e, new Dict(AppCenterHelper.InitializeViewModelProperties(this, false))
				{
					{ "ErrorMessage", "Error registering device!" },
					{ "DoorDeviceUid", Settings.Current.MobileInstallationId},
					{ "DoorDeviceName", ""},
				});
			}
			finally
			{
				// Response, request and client are disposed whether the call returned, failed or
				// threw.
				response?.Dispose();
				response = null;
				request?.Dispose();
				request = null;
				client?.Dispose();
				client = null;
			}

			return null;
		}

		/// <summary>
		/// Returns the cached key when it belongs to this installation; otherwise fetches it,
		/// caches it with the installation prefix and returns it. Null when the reply has no
		/// mkey_data or the request or parsing throws.
		/// </summary>
		private async Task<string> GetMobileKey()
		{
			var deviceId = _deviceRegistration.Id;
			var installationId = _deviceRegistration.Uid;
			// For a stored "inst1__==__DATA" with installation "inst1", splitting gives ["inst1",
			// "DATA"] and index 1 returns "DATA".
			if (!string.IsNullOrWhiteSpace(MobileKey) && MobileKey.StartsWith(installationId))
				return MobileKey.Split(new[] {MobileKeySeparator}, StringSplitOptions.RemoveEmptyEntries)[1];

			var url = new Uri(AppParameters.DoorService.DoorServiceBaseUrl, "/v1.1/me/devices/" + deviceId + "/mkey");
			HttpClient client = null;
			HttpResponseMessage response = null;
			try
			{
				client = new HttpClient();
				client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AccessToken);
				response = await client.GetAsync(url, HttpCompletionOption.ResponseContentRead);

				var responseContent = await response.Content.ReadAsStringAsync();
				// A body that is not a JSON object makes JObject.Parse throw, which the catch
				// below reports.
				var mkeyObject = JObject.Parse(responseContent);
				if (mkeyObject.ContainsKey("mkey_data"))
				{
					MobileKey = installationId + MobileKeySeparator + mkeyObject["mkey_data"];
					return mkeyObject["mkey_data"].ToString();
				}

			}
			catch (Exception e)
			{
				Crashes.TrackError(e, new Dict(AppCenterHelper.InitializeViewModelProperties(this, false))
				{
					{ "ErrorMessage", "Error getting mobile key!" },
					{ "DoorDeviceUid", Settings.Current.MobileInstallationId},
					{ "DoorDeviceName", ""},
				});
			}
			finally
			{
				response?.Dispose();
				response = null;
				client?.Dispose();
				client = null;
			}

			return null;
		}
	}
}
