using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using FFImageLoading;
using FFImageLoading.Config;
using FFImageLoading.Exceptions;
using FFImageLoading.Forms;
using TalveNex.TimeManagerApp.Library.Interfaces;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using TalveNex.TimeManagerApp.Shared.Models;
using TalveNex.Toolkit.Base.Helpers;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;
using Plugin.Geolocator.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    /// <summary>
    /// An abstract base class to use for ViewModels deriving from Observable
    /// that depend on Xamarin.Forms.
    /// </summary>
    public abstract class BaseViewModel : Observable, IDisposable, ISupportsPageEvents
    {
        private bool _isBusy = false;
        private UserInfoItem _currentUser;
        private string _viewModelTypeName;
        private string _title = string.Empty;

        [SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
        protected BaseViewModel()
        {
            OpenWebCommand = new Command(OpenWebExec);
            ProfileImageErrorCmd = new Command(ProfileImageErrorExec);
        }

        #region Properties

        /// <summary>
        /// Gets the MobileService.
        /// </summary>
        public IMobileServiceClient MobileService { get { return CurrentApp.MobileClient; } }

        public ICommand OpenWebCommand { get; }
        public ICommand ProfileImageErrorCmd { get; }

        /// <summary>
        /// An helper method to get the CheckInService.
        /// </summary>
        /// <value>The CheckInService object instance.</value>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ICheckInService CheckInService => DependencyService.Get<ICheckInService>();

        /// <summary>
        /// An helper method to get the LocationService.
        /// </summary>
        /// <value>The LocationService object instance.</value>
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal ILocationService LocationService => DependencyService.Get<ILocationService>();

        /// <summary>
        /// An helper method to get the EmployeeService.
        /// </summary>
        /// <value>The EmployeeService object instance.</value>
        internal IEmployeeService EmployeeService => DependencyService.Get<IEmployeeService>();

        /// <summary>
        /// An helper method to get the LocalNotificationsService.
        /// </summary>
        /// <value>The LocalNotificationsService object instance.</value>
        internal ILocalNotificationService LocalNotificationsService => DependencyService.Get<ILocalNotificationService>();

        /// <summary>
        /// Gets or sets a value indicating whether the ViewModel is busy and performing a task that is important and that should stop user-interactions.
        /// </summary>
        /// <value><c>true</c> if this instance is busy; otherwise, <c>false</c>.</value>
        public bool IsBusy
        {
            get { return _isBusy; }
            set { SetProperty(ref _isBusy, value); }
        }

        public UserInfoItem CurrentUser
        {
            get { return _currentUser; }
            set { SetProperty(ref _currentUser, value); }
        }


        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        internal string ViewModelTypeName
        {
            get
            {
                if (_viewModelTypeName == null)
                {
                    _viewModelTypeName = GetType().FullName
                        .Substring("TalveNex.TimeManagerApp.".Length); // Substring to trim off startup namespace
                }

                return _viewModelTypeName;
            }
        }

        public bool IsDebug
        {
            get
            {
#if DEBUG
                return true;
#else
                return false;
#endif
            }
        }

        public bool IsTestUser
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Settings.Current.MobileUserName)) 
                    return false;

                return Settings.Current.MobileUserName.Equals("app.test.1@customer-tenant.example", StringComparison.OrdinalIgnoreCase) ||
                    Settings.Current.MobileUserName.Equals("app.test.1@customer.example", StringComparison.OrdinalIgnoreCase) ||
                    Settings.Current.MobileUserName.Equals("appteam@customer-tenant.example", StringComparison.OrdinalIgnoreCase) ||
                    Settings.Current.MobileUserName.Equals("user1@customer-tenant.example", StringComparison.OrdinalIgnoreCase) ||
                    Settings.Current.MobileUserName.Equals("user1@customer.example", StringComparison.OrdinalIgnoreCase) ||
                    Settings.Current.MobileUserName.Equals("user2@customer.example", StringComparison.OrdinalIgnoreCase) ||
                    Settings.Current.MobileUserName.Equals("user3@customer.example", StringComparison.OrdinalIgnoreCase) ||
                    Settings.Current.MobileUserName.Equals("user4@customer.example", StringComparison.OrdinalIgnoreCase) ||
                    Settings.Current.MobileUserName.Equals("user4@customer-tenant.example", StringComparison.OrdinalIgnoreCase) ||
                    Settings.Current.MobileUserName.Equals("appteam@customer.example", StringComparison.OrdinalIgnoreCase);
            }
        }

        public virtual Uri UserPhotoUrl
        {
            get
            {
                if (DesignMode.IsDesignModeEnabled)
                    return null;

                var encodedUser = Settings.Current.GetEncodedUsername();

                if (string.IsNullOrWhiteSpace(encodedUser))
                    return null;

                return new Uri(AppParameters.MsGraphBaseUrl, $"/beta/users/{encodedUser}/photo/$value?size=240x240");
            }
        }

        #region Current Implementations
        protected App CurrentApp => (App)Application.Current;
        #endregion

        #endregion

        ~BaseViewModel() => Dispose(false);

        #region protected methods

        /// <summary>
        /// Use this to initialize any setup that you might need for you ViewModel.
        /// </summary>
        protected virtual void OnInitialize()
        {
            // do nothing
        }

        /// <summary>
        /// Handles the Page.OnAppearing virtual method and sends an event to the ViewModel.
        /// </summary>
        protected virtual void OnPageAppearing()
        {
            CurrentUser = Settings.Current.UserInfo;
            if (CurrentUser == null)
            {
                CurrentUser = new UserInfoItem
                {
                    GivenName = "---- --------", 
                    DisplayName = "---- ------",
                    EmployeeType = "--------",
                    JobTitle = "---------------",
                    Manager = "------- ------------",
                    LeaveBalance = "xx dagen",
                    OvertimePaid = 0, 
                    OvertimeUnpaid = 0,
                    TypeofPayment ="-------------",  
                    ShowTripmeter = false, 
                    Deleted = false
                };
            }
            SetUserDisplayName();
        }

        /// <summary>
        /// Handles the Page.OnDisappearing virtual method and sends an event to the ViewModel.
        /// </summary>
        protected virtual void OnPageDisappearing()
        {
            // do nothing
        }

        /// <summary>
        /// Handles the Page.OnBindingContextChanged virtual method and sends an event to the ViewModel.
        /// </summary>
        protected virtual void OnPageBindingContextChanged()
        {
            // do nothing
        }

        /// <summary>
        /// Handles the Page.OnBackButtonPressed virtual method and sends an event to the ViewModel.
        /// </summary>
        protected virtual bool OnPageBackButtonPressed(bool continueBase)
        {
            return continueBase;
        }

        /// <summary>
        /// Handles the Page.OnPageParentSet virtual method and sends an event to the ViewModel.
        /// </summary>
        protected virtual void OnPageParentSet(Element parent)
        {
            // do nothing
        }

        /// <summary>
        /// Handles the Page.OnSizeAllocated virtual method and sends an event to the ViewModel.
        /// </summary>
        protected virtual void OnPageSizeAllocated(double width, double height)
        {
            // do nothing
        }

        /// <summary>
        /// Handles the Page.OnLayoutChildren virtual method and sends an event to the ViewModel.
        /// </summary>
        protected virtual void OnPageLayoutChildren(double x, double y, double width, double height)
        {
            // do nothing
        }

        /// <inheritdoc />
        /// <remarks>Will set a <see cref="Debugger.Break"/> point in case the property is not changed in main thread and this app is debugged.</remarks>
        protected override bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = null)
        {
            if (Device.RuntimePlatform != Device.UWP && !MainThread.IsMainThread /* MainThread.IsMainThread is broken on UWP. */ &&
                Debugger.IsAttached)
                Debugger.Break();

            return base.SetProperty(ref backingStore, value, propertyName);
        }

        /// <inheritdoc />
        /// <remarks>Will set a <see cref="Debugger.Break"/> point in case the property is not changed in main thread and this app is debugged.</remarks>
        protected override bool SetProperty<T>(ref T backingStore, T value, Action onChanged, Func<T, T, bool> validateValue = null, [CallerMemberName] string propertyName = null)
        {
            if (Device.RuntimePlatform != Device.UWP && !MainThread.IsMainThread /* MainThread.IsMainThread is broken on UWP. */ &&
                Debugger.IsAttached)
                Debugger.Break();

            return base.SetProperty(ref backingStore, value, onChanged, validateValue, propertyName);
        }

        /// <summary>
        /// Set the <see cref="IsBusy"/> property, but do it safely so it actually changes in the UI thread.
        /// </summary>
        /// <param name="isBusy">A value indicating whether this instance is busy.</param>
        /// <returns></returns>
        public void SetBusy(bool isBusy)
        {
            if (!MainThread.IsMainThread /* MainThread.IsMainThread is broken on UWP. */)
                Device.BeginInvokeOnMainThread(() => IsBusy = isBusy);
            else
                IsBusy = isBusy;
        }

        /// <summary>
        /// Set the <see cref="IsBusy"/> property, but do it safely so it actually changes in the UI thread.
        /// </summary>
        /// <param name="isBusy">A value indicating whether this instance is busy.</param>
        /// <returns></returns>
        public async Task SetBusyAsync(bool isBusy)
        {
            if (!MainThread.IsMainThread /* MainThread.IsMainThread is broken on UWP. */)
                await MainThread.InvokeOnMainThreadAsync(() => IsBusy = isBusy);
            else
                IsBusy = isBusy;
        }

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            return MainThread.InvokeOnMainThreadAsync<Task<string>>(async () =>
            {
                // Here's the autowiring part!
                var args = new ActionSheetArguments(title, cancel, destruction, buttons);

                MessagingCenter.Send(Application.Current.MainPage, "Xamarin.ShowActionSheet", args);

                return await args.Result.Task;
            }).Unwrap();
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return DisplayAlert(title, message, null, cancel);
        }

        public Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            if (string.IsNullOrEmpty(cancel))
                throw new ArgumentNullException(nameof(cancel));
            return MainThread.InvokeOnMainThreadAsync<Task<bool>>(async () =>
            {
                // Here's the autowiring part!
                var args = new AlertArguments(title, message, accept, cancel);

                MessagingCenter.Send(Application.Current.MainPage, "Xamarin.SendAlert", args);

                return await args.Result.Task;
            }).Unwrap();
        }

        #region Error Handling
        protected internal void TrackError(string errorMessage, Exception ex, [CallerMemberName] string callingMethod = null)
        {
            TrackError(this, errorMessage, ex, callingMethod);
        }

        internal static void TrackError(BaseViewModel viewModel, string errorMessage, Exception ex, [CallerMemberName] string callingMethod = null)
        {
            var dict = new Dictionary<string, string>
            {
                {"Method", callingMethod},
                {"ViewModel", viewModel.ViewModelTypeName},
                {"ErrorMessage", errorMessage},
                {"ExceptionType", ex.GetType().Name}
            };
            Crashes.TrackError(ex, dict);
        }

        protected async Task HandleGeolocationException(GeolocationException geoEx, [CallerMemberName] string callingMethod = null)
        {
            if (geoEx.Error == GeolocationError.PositionUnavailable)
            {
                await DisplayAlert("Fout", "GPS locatie niet beschikbaar!", "Ok");
            }
            else
            {
                await DisplayAlert("Fout", "Gebruik GPS is niet toegestaan, geef A.U.B. toegang tot de GPS en probeer he later nog eens...", "Ok");
            }
        }
        #endregion

        #endregion

        #region Command Execution handlers
        private void ProfileImageErrorExec(object obj)
        {
            if (!(obj is CachedImageEvents.ErrorEventArgs eventArgs))
                return;

            // HTTP 404 means photo does not exist (no need to log it as an exception), let it fall back on the default photo resource
            if (eventArgs.Exception is DownloadAggregateException)
                return;

            if (eventArgs.Exception is DownloadHttpStatusCodeException httpExc && httpExc.HttpStatusCode == HttpStatusCode.NotFound)
                return;

            if (eventArgs.Exception.InnerException != null)
            {
                if (eventArgs.Exception.InnerException.Message == "Unauthorized" ||
                    eventArgs.Exception.InnerException.Message == "NotFound" ||
                    eventArgs.Exception.InnerException.Message == "HttpHeadersTimeout")
                    return;
            }

            var properties = new Dict(AppCenterHelper.InitPropertiesWithErrorMessage("Error (pre) loading profile image!", false));
            properties.Add("ProfileImageUrl", UserPhotoUrl?.AbsoluteUri ?? string.Empty);
            Crashes.TrackError(eventArgs.Exception, properties);
        }

        private void OpenWebExec(object cmdParameter)
        {
            if (cmdParameter == null)
                throw new ArgumentNullException(nameof(cmdParameter), "Open web command parameter cannot be null");

            if (cmdParameter is Uri uri)
            {
                try
                {
                    Launcher.OpenAsync(uri);
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex, new Dictionary<string, string> { { "ErrorMessage", "Unable to open URL" }, { "Url", uri.ToString() } });
                }
            }
            else if (cmdParameter is string uriString)
            {
                if (Uri.TryCreate(uriString, UriKind.Absolute, out uri))
                {
                    try
                    {
                        Launcher.OpenAsync(uri);
                    }
                    catch (Exception ex)
                    {
                        Crashes.TrackError(ex, new Dictionary<string, string> { { "ErrorMessage", "Unable to open URL" }, { "Url", uri.ToString() } });
                    }
                }
                else
                {
                    throw new ArgumentException($"Unable to parse '{uriString}' as an Uri, please check the open web command parameter!", nameof(cmdParameter));
                }
            }
            else
            {
                throw new ArgumentException($"Unable to handle type '{cmdParameter.GetType()}', please check the open web command parameter!", nameof(cmdParameter));
            }
        }

        public void SetUserDisplayName()
        {
            if (CurrentUser == null)
                return;
            if (!string.IsNullOrWhiteSpace(Settings.Current.MobileDisplayName))
            {
                if (string.IsNullOrWhiteSpace(CurrentUser?.DisplayName))
                {
                    CurrentUser.DisplayName = Settings.Current.MobileDisplayName;
                    CurrentUser.GivenName = Settings.Current.MobileDisplayName;
                    OnPropertyChanged(nameof(CurrentUser));
                }
            }
        }

        #endregion

        #region ISupportsPageEvents methods Implementations
        [DebuggerStepThrough]
        void ISupportsPageEvents.SendPageAppearing() => OnPageAppearing();

        [DebuggerStepThrough]
        void ISupportsPageEvents.SendPageDisappearing() => OnPageDisappearing();

        [DebuggerStepThrough]
        void ISupportsPageEvents.SendPageBindingContextChanged() => OnPageBindingContextChanged();

        [DebuggerStepThrough]
        bool ISupportsPageEvents.SendPageBackButtonPressed(bool continueBase) => OnPageBackButtonPressed(continueBase);

        [DebuggerStepThrough]
        void ISupportsPageEvents.SendPageParentSet(Element parent) => OnPageParentSet(parent);

        [DebuggerStepThrough]
        void ISupportsPageEvents.SendPageSizeAllocated(double width, double height) => OnPageSizeAllocated(width, height);

        [DebuggerStepThrough]
        void ISupportsPageEvents.SendPageLayoutChildren(double x, double y, double width, double height) => OnPageLayoutChildren(x, y, width, height);
        #endregion

        protected virtual void Dispose(bool disposing) { }

        public void Dispose() => Dispose(true);
    }
}
