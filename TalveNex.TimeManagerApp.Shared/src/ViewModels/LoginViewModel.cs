/*
 * Signs the user in by getting an Azure AD token through MobileService (silent first, then
 * interactive), exchanging it for a mobile service user, and storing the identity and service
 * token in Settings. When a user name and token are already stored, page appearance starts this
 * automatically and back navigation is refused. A retry loop sorts MSAL failures into waiting,
 * dropping the broker, retrying or stopping. A successful login ends with a "TalveNex-LoggedIn"
 * message carrying the user name and the re-authentication flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using TalveNex.Toolkit.Base.Helpers;
using TalveNex.Toolkit.XamarinForms;
using TalveNex.Toolkit.XamarinForms.Extensions;
using TalveNex.TimeManagerApp.Shared.EventArguments;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Identity.Client;
using Microsoft.WindowsAzure.MobileServices;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
	public class LoginViewModel : BaseViewModel
	{
		#region Constructor

		public LoginViewModel()
		{
			Title = "Aanmelden bij Selvazo werkt";
			LoginCmd = new Command(ExecLogin, CanLogin);
		}

		#endregion

		#region Commands

		public Command LoginCmd { get; }

		#endregion

		#region Fields

		private bool _loggingIn;
		private string _username;

		/// <summary>
		/// Set on each appearance; refuses back navigation and travels in the logged-in message.
		/// </summary>
		private bool _isReAuthentication;

		#endregion

		#region Properties

		public string Username
		{
			get => _username;
			set
			{
				// Each edit re-queries CanLogin, whose result depends only on the busy flags, not
				// on the text.
				SetProperty(ref _username, value, FieldChanged);
			}
		}

		public override Uri UserPhotoUrl => null;

		private void FieldChanged()
		{
			LoginCmd.ChangeCanExecute();
		}
		#endregion

        #region Override

        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();

            // Both a stored user name and a stored service token mean a previous session exists,
            // so login restarts automatically.
            _isReAuthentication = !string.IsNullOrWhiteSpace(Settings.Current.MobileUserName) && !string.IsNullOrWhiteSpace(Settings.Current.MobileUserToken);

            if (_isReAuthentication)
            {
                Username = Settings.Current.MobileUserName;

                // CallerMemberName records "OnPageAppearing" here and "ExecLogin" for the command,
                // and that name appears in error reports.
                LoginInternal();
            }
        }

        protected override bool OnPageBackButtonPressed(bool continueBase)
        {
            // During re-authentication returns false without consulting the base handler.
            if (_isReAuthentication)
                return false;
            else
                return base.OnPageBackButtonPressed(continueBase);
        }

        #endregion

        #region Methods

        private bool CanLogin()
		{
			return !IsBusy && !_loggingIn;
		}

		private void ExecLogin()
		{
			if (_loggingIn)
				return;

			LoginInternal();
		}

		/// <summary>
		/// Async void, so every exception is caught below and reported to Crashes; none reaches the
		/// caller.
		/// </summary>
		private async void LoginInternal([CallerMemberName] string caller = null)
		{
			AuthenticationResult authResult;
			MobileServiceUser mobileServiceUser;
			Exception exception = null;
			string userNameInput = null;
			// Both flags are set before the try; the finally clears _loggingIn at once and IsBusy
			// on the main thread.
			IsBusy = true;
			_loggingIn = true;
			try
			{
				userNameInput = Username?.Trim();
				LoginCmd.ChangeCanExecute();
				{
					authResult = null;
					mobileServiceUser = null;
					// force skips the silent attempt after the mobile service rejected a token;
					// useBroker starts from AppParameters and may be switched off for later
					// passes.
					var tryAgain = false;
					bool force = false;
					var useBroker = AppParameters.UseAdalBroker;
					do
					{
						// 0 means a token was obtained, 1 an MsalServiceException, 2 any other
						// MsalException; the service exception is caught first because it derives
						// from MsalException.
						var action = 0;
						try
						{
							tryAgain = false;
							authResult = null;
							// MSAL calls start on the main thread, and ConfigureAwait(true) keeps
							// the continuations there.
							if (!MainThread.IsMainThread)
								await MainThread.GetMainThreadSynchronizationContextAsync();
							if (!force)
								authResult = await MobileService.TryLoginAdSilent(userNameInput, useBroker, force, "LoginInternal")
									.ConfigureAwait(true);
							if (authResult == null)
							{
								authResult = await MobileService.TryLoginAdInteractive(userNameInput, useBroker, "LoginInternal")
									.ConfigureAwait(true);
								// continue jumps to the loop condition with tryAgain false, so a
								// null interactive result ends the loop and shows the failure
								// alert.
								if (authResult == null)
									continue;
								Analytics.TrackEvent("AdalToken", new Dictionary<string, string>(
									AppCenterHelper.InitializeAuthenticationResultProperties(authResult, this, true)) { {"Message", "Got token"}, {"Username", userNameInput} });
							}
							else
								Analytics.TrackEvent("AdalSilentToken", new Dictionary<string, string>(
									AppCenterHelper.InitializeAuthenticationResultProperties(authResult, this, true)) { { "Message", "Got token silent" }, { "Username", userNameInput } });
						}
						catch (MsalServiceException mse)
						{
                            exception = mse;
                            action = 1;
						}
						catch (MsalException msl)
						{
							exception = msl;
							action = 2;
						}

						switch (action)
						{
							case 1:
								var mse = (MsalServiceException)exception;
								// Only these two codes are retried; other service errors end the
								// loop with no token.
								if (mse.ErrorCode == "service_not_available" ||
								    mse.ErrorCode == "temporarily_unavailable")
								{
									// Retry-After may be a delta or a date; a date 30 seconds
									// ahead waits 30 seconds, while a past date or no header
									// retries immediately.
									TimeSpan? retryAfter = default;
									var retryCond = mse.Headers?.RetryAfter;
									if (retryCond?.Delta != null)
										retryAfter = retryCond.Delta;
									else if (retryCond?.Date != null)
									{
										var wait = retryCond.Date.Value - DateTimeOffset.UtcNow;
										if (wait > TimeSpan.Zero)
											retryAfter = wait;
									}

									if (retryAfter != null)
										await Task.Delay(retryAfter.Value);
									tryAgain = true;
								}

								break;
							case 2:
                                var msl = (MsalException)exception;

								// Cancelling re-prompts, a UI failure retries without the broker,
								// and the remaining codes that do not set tryAgain end the loop
								// with no token and the failure alert.
								if (msl.ErrorCode == "authentication_canceled")
									tryAgain = true;
								else if (msl.ErrorCode == "authentication_ui_failed")
								{
									useBroker = false;
									tryAgain = true;
								}
								else if (msl.ErrorCode == "network_not_available")
									await DisplayAlert("Geen internet",
										"Geen internet connectie, probeert u het later nog eens....", "Ok");
								else if (msl.ErrorCode == "authentication_failed")
								{
								}
								else if (msl.ErrorCode == "unknown_user")
								{
								}
								else if (msl.ErrorCode == "service_not_available")
									tryAgain = true;
								else if (msl.ErrorCode == "user_mismatch")
									tryAgain = true;

								break;
							default:
								{
									exception = null;
									// id_token is added only when present, so the mobile service
									// receives just the tokens that exist.
									var tokenData = new JObject {["access_token"] = authResult.AccessToken};
									if (!string.IsNullOrWhiteSpace(authResult.IdToken))
										tokenData["id_token"] = authResult.IdToken;
									var mobileServiceAction = 0;
									try
									{
										mobileServiceUser = await MobileService.LoginAsync(MobileServiceAuthenticationProvider.WindowsAzureActiveDirectory,
											tokenData).ConfigureAwait(true);
									}
									catch (MobileServiceInvalidOperationException mie)
									{
                                        exception = mie;
										mobileServiceAction = 1;
									}

                                    if (mobileServiceAction == 1)
                                    {
                                        var mobileEx = (MobileServiceInvalidOperationException)exception;
                                        var mobileErrorMessage = await MobileServiceHelper.ExtractError(mobileEx);
                                        Crashes.TrackError(mobileEx, new Dict(AppCenterHelper.InitializeViewModelProperties(this, true))
                                        {
                                            { "ErrorMessage", "Mobile service error with response: " + mobileErrorMessage?.Message },
                                            { "InputUsername", userNameInput },
                                            { "LoginCaller", caller },
                                        });
                                        // Forcing makes the next pass go straight to the
                                        // interactive prompt.
                                        force = true;
                                        tryAgain = true;
                                    }

                                    exception = null;
									{
										try
										{
											// The device token is checked after each exchange
											// attempt, even a rejected one, and its failures are
											// reported without stopping login.
											if (!InitializationHelper.IsDeviceTokenSetAndValid())
												await InitializationHelper.RequestDeviceToken("LoginInternal");
										}
										catch (Exception e)
										{
                                            Crashes.TrackError(e, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error checking device token after login!", false))
                                            {
                                                { "CallingMethod", caller },
                                            });
                                        }
                                    }

									break;
								}
						}
					} while (tryAgain);

					if (authResult == null)
					{
						await DisplayAlert("Fout!",
							"Het aanmelden is mislukt, probeert u het later nog eens...", "Ok");
						return;
					}

					// A token without a mobile service user ends without an alert.
					if (mobileServiceUser == null)
						return;

					{
						AppCenter.SetUserId(userNameInput);
						var displayName = authResult.TryGetUserDisplayName();
						// Settings are written before the message is sent, so subscribers read the
						// new identity.
						Settings.Current.MobileUserId = mobileServiceUser.UserId;
						Settings.Current.MobileUserName = userNameInput;
						Settings.Current.MobileDisplayName = displayName;
						Settings.Current.MobileUserToken =
							mobileServiceUser.MobileServiceAuthenticationToken;
						Settings.Current.FirstRun = false;
						AppCenter.SetCountryCode("nl");
						CurrentApp.PreLoadProfileImage();
						CurrentApp.EnsurePushRegistration();
						Device.BeginInvokeOnMainThread(() =>
						{
							MessagingCenter.Send(this, "TalveNex-LoggedIn",
								new LoginEventArguments(userNameInput, _isReAuthentication));
						});
					}
				}
			}
			catch (MobileServiceInvalidOperationException moi)
			{
				// The service's error body is extracted so the report carries the server message.
				var mobileErrorMessage = await MobileServiceHelper.ExtractError(moi);
                Crashes.TrackError(moi, new Dict(AppCenterHelper.InitializeViewModelProperties(this, true))
                {
                    { "ErrorMessage", "Mobile service error with response: " + mobileErrorMessage?.Message },
                    { "InputUsername", userNameInput },
                    { "LoginCaller", caller },
                });
            }
			catch (Exception e)
			{
                Crashes.TrackError(e, new Dict(AppCenterHelper.InitializeViewModelProperties(this, true))
                {
                    { "ErrorMessage", "Error logging in" },
                    { "InputUsername", userNameInput },
                    { "LoginCaller", caller },
                });
            }
			finally
			{
				_loggingIn = false;
				Device.BeginInvokeOnMainThread(() =>
				{
					IsBusy = false;
					LoginCmd.ChangeCanExecute();
				});
			}
		}

		#endregion
	}
}
