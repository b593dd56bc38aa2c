using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using TalveNex.Toolkit.Base.Extensions;
using TalveNex.TimeManagerApp.Shared.Extensions;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using TalveNex.TimeManagerApp.Shared.Models;
using TalveNex.TimeManagerApp.Shared.Services;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using FFImageLoading;
using FFImageLoading.Config;
using FFImageLoading.Exceptions;
using FFImageLoading.Work;
using Acr.UserDialogs;
using MSALAuthenticationResult = Microsoft.Identity.Client.AuthenticationResult;
using MSALException = Microsoft.Identity.Client.MsalException;
using MSALUiRequiredException = Microsoft.Identity.Client.MsalUiRequiredException;

namespace TalveNex.TimeManagerApp.Shared
{
  public partial class App : Application
  {
    private const string DebugLogCategory = "Shared.App";
    private MobileServiceClient _azureClient;
    private MobileServiceSQLiteStore _store;
    private readonly Version _upgradeWhenVersion = new Version(1, 1, 0, 0);

    private TaskParameter _profileImageTask;

    public App()
    {
      // To prevent Xamarin.Forms.Xaml.Diagnostics.VisualDiagnostics.RegisterSourceInfo causing the 
      // TypeLoadException with ChineseLunisolarCalendar not being found (alledgedly an AppCenter issue)...
      if (Environment.CurrentDirectory == "_never_POSSIBLE_")
      {
        // Create new instances of each Culture helper to ensure they are used...
        var chineseLunisolarCalendar = new ChineseLunisolarCalendar();
        var hebrewCalendar = new HebrewCalendar();
        var hijriCalendar = new HijriCalendar();
        var japaneseCalendar = new JapaneseCalendar();
        var japaneseLunisolarCalendar = new JapaneseLunisolarCalendar();
        var koreanCalendar = new KoreanCalendar();
        var koreanLunisolarCalendar = new KoreanLunisolarCalendar();
        var persianCalendar = new PersianCalendar();
        var taiwanCalendar = new TaiwanCalendar();
        var taiwanLunisolarCalendar = new TaiwanLunisolarCalendar();
        var thaiBuddhistCalendar = new ThaiBuddhistCalendar();
        var umAlQuraCalendar = new UmAlQuraCalendar();
      }

      // Must precede MainPage, because pages resolve StaticResource keys such as NavigationPrimary
      // from App.xaml.
      InitializeComponent();

      // Ensure version information is tracked AS SOON as the app is started (only when not in design-mode)...
      if (!DesignMode.IsDesignModeEnabled)
        VersionTracking.Track();

      // Ensure IoC service has been initialized...
      InitializationHelper.InitializeResourceService();

      // Register location service instance in for dependency service...
      if (Device.RuntimePlatform != Device.Android)
        DependencyService.Register<ILocationService, LocationService>();

      // Ensure device id is set BEFORE the first page is activated
      InitializationHelper.EnsureDeviceId();

      // Ensure URLs are registered BEFORE the first page is rendered...
      if (!DesignMode.IsDesignModeEnabled)
        AdalTokenHandler.RegisterUrl(AppParameters.MsGraphBaseUrl);

      // Created only after the device id is set and the Graph URL is registered. The version check
      // that follows is not awaited, and Upgrade runs in its continuation.
      MainPage = new Views.MainPage();

      // Ensure version-check has happened after upgrade, so only once (only when not in design-mode)...
      if (!DesignMode.IsDesignModeEnabled)
        CheckVersion().ContinueWith(task => Upgrade()); // Ensure errors on any platform are eaten...
    }

    /// <summary>
    /// Runs only when the App instance is collected. It releases the image task first, then the
    /// Azure client.
    /// </summary>
    ~App()
    {
      UnloadProfileImageTask();
      UnloadAzureClient();
    }

    public static object RootViewController { get; set; }

    /// <summary>
    /// This value is compared with the backend version in CheckVersion and with the stored version
    /// in Upgrade. Raising it runs the migration blocks on the next start.
    /// </summary>
    public static Version AppVersion => new Version(0, 2, 107, 115);

    /// <summary>
    /// The first access creates the client, defines the local store and loads a saved user. Later
    /// accesses return the same instance until UnloadAzureClient clears it.
    /// </summary>
    public MobileServiceClient MobileClient
    {
      get
      {
        if (_azureClient == null)
        {
          // Ensure Azure client is available - only if not already done so...
          EnsureAzureClientAndTryLoadUser();
        }

        return _azureClient;
      }
    }

    /// <summary>
    /// App Center is initialized before EnsureOnAppOpen, so errors tracked there go to a configured
    /// service. Push registration runs on a pool thread and is not awaited.
    /// </summary>
    protected override void OnStart()
    {
      base.OnStart();

      // Initialize App Center service...
      AppCenterHelper.InitializeAppCenter();

      EnsureOnAppOpen(false);
      ServicesHelper.HandleLifeCycleEvent(nameof(OnStart));

      // Ensure push-registration happens after application has been started...
      if (this.IsUserLoggedIn())
      {
        // Report user id to AppCenter...
        AppCenter.SetUserId($"{Settings.Current.MobileUserName}");

        // Ensure push registration has happened after every app start...
        Task.Factory.StartNew(EnsurePushRegistration);

        InitializeNotificationService();
      }
    }

    /// <summary>
    /// SetExitTasksEarly(true) here and false in OnResume must stay paired, or image loading stays
    /// stopped after the app wakes.
    /// </summary>
    protected override void OnSleep()
    {
      base.OnSleep();

      // Ensure App Center is initialized...
      AppCenterHelper.InitializeAppCenter();

      // Temporarily stop loading images in FFImageLoading...
      ImageService.Instance.SetExitTasksEarly(true);

      ServicesHelper.HandleLifeCycleEvent(nameof(OnSleep));
    }

    /// <summary>
    /// EnsureOnAppOpen runs first, so a profile task rebuilt there loads once image loading is
    /// re-enabled.
    /// </summary>
    protected override void OnResume()
    {
      base.OnResume();

      EnsureOnAppOpen(true);

      // Start loading images in FFImageLoading again...
      ImageService.Instance.SetExitTasksEarly(false);

      ServicesHelper.HandleLifeCycleEvent(nameof(OnResume));

      // Ensure push-registration happens after application has been resumed...
      if (this.IsUserLoggedIn())
      {
        // Report user id to AppCenter...
        AppCenter.SetUserId($"{Settings.Current.MobileUserName}");

        // Ensure push registration has happened after every app resume...
        Task.Factory.StartNew(EnsurePushRegistration);

        InitializeNotificationService();
      }
    }

    /// <summary>
    /// Runs on start and on resume, and does nothing in design mode. The catch covers only the
    /// synchronous part: the device token is requested in a continuation after InitializeAzureUser,
    /// which this catch never sees.
    /// </summary>
    private void EnsureOnAppOpen(bool isResume)
    {
      try
      {
        // Define resources that are ONLY useful when NOT designing...
        if (!DesignMode.IsDesignModeEnabled)
        {
          // Ensure FFImageService is initialized (with special fallback)...
          try
          {
            // Image requests go through AdalTokenHandler, so Graph photo requests carry a bearer
            // token from GetAzureTokenForMsGraph. The handler is disposed together with the
            // client. Timeouts are in seconds, 60 for headers and 120 for reading. The disk cache
            // keeps items one day unless the response headers give a duration.
            ImageService.Instance.Initialize(new Configuration
            {
              TryToReadDiskCacheDurationFromHttpHeaders = true,
              DiskCacheDuration = TimeSpan.FromDays(1),
              HttpClient = new HttpClient(new AdalTokenHandler(GetAzureTokenForMsGraph, new HttpClientHandler()), true),
              BitmapOptimizations = true,
              HttpHeadersTimeout = 60,
              HttpReadTimeout = 120,
              ClearMemoryCacheOnOutOfMemory = true,
              VerboseLogging = false
            });
          }
          catch (Exception initFfimgEx)
          {
            Crashes.TrackError(initFfimgEx, new Dictionary<string, string> {{"ErrorMessage", "Error initializing FFImage service!"}});
          }

          // Ensure azure user is initialized when the app is resumed or opened...
          InitializeAzureUser().ContinueWith(async task =>
          {
            // Ensure Device Token is available to access tenant-API - requires MobileClient to be available...
            if (!InitializationHelper.IsDeviceTokenSetAndValid())
              await InitializationHelper.RequestDeviceToken("EnsureOnAppOpen");

            // Swallow (unforeseen) exceptions...
            return task.Result;
          });

          // Ensure profile image task is available...
          EnsureProfileImageTask();

          // Ensure Country code is set AFTER the app is resumed from sleep-mode - as the Locale may have changed...
          AppCenter.SetCountryCode("nl");
        }
      }
      catch (Exception onResumeEx)
      {
        Crashes.TrackError(onResumeEx, new Dictionary<string, string> {{"ErrorMessage", $"Error on app resume (isResume: {isResume})!"}});
      }
    }

    /// <summary>
    /// The task is rebuilt only when the photo URL changed or the user name is blank. A different
    /// user therefore gets a new task.
    /// </summary>
    private void EnsureProfileImageTask()
    {
      try
      {
        // Ensure profile image URL is valid...
        var userName = Settings.Current.GetEncodedUsername();
        var profileImageUrl = new Uri(AppParameters.MsGraphBaseUrl, $"/beta/users/{userName}/photo/$value?size=240x240");

        // Fail-fast when existing ProfileImageUrl-task is still up-to-date
        if (_profileImageTask != null && _profileImageTask.Path == profileImageUrl.AbsoluteUri && !string.IsNullOrWhiteSpace(userName))
          return;

        // Store EXISTING download-information for profile image - to show AFTER resume...
        _profileImageTask = TaskParameter.FromUrl(profileImageUrl.AbsoluteUri)
          .LoadingPlaceholder("resource://TalveNex.TimeManagerApp.Shared.Images.ProfileExample.jpg", FFImageLoading.Work.ImageSource.EmbeddedResource)
          .ErrorPlaceholder("resource://TalveNex.TimeManagerApp.Shared.Images.ProfileExample.jpg", FFImageLoading.Work.ImageSource.EmbeddedResource)
          .Error(imageEx =>
          {
            // Swallow NotFound - actual error - as we cannot do anything about it, and we cannot upload a photo ourselves...
            var dException = imageEx as DownloadHttpStatusCodeException;
            // A missing photo falls back to the embedded placeholder. The inner-exception checks
            // compare exact message text, so other wording gets tracked.
            if (dException?.HttpStatusCode == HttpStatusCode.NotFound)
              return;
            if (imageEx.InnerException != null)
            {
              if (imageEx.InnerException.Message == "NotFound" || imageEx.InnerException.Message == "HttpHeadersTimeout")
                return;
            }

            // Track error silently...
            Crashes.TrackError(imageEx, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error (pre) loading profile image!")) {{"ProfileImageUrl", _profileImageTask.Path}});
          })
          .Success((imageInfo, imageResult) => { } /* Do nothing... */).BitmapOptimizations(true).WithPriority(LoadingPriority.High)
          .Retry(2, 200);
      }
      catch (Exception initImgEx)
      {
        Crashes.TrackError(initImgEx, new Dictionary<string, string> {{"ErrorMessage", "Error initializing profile image task!"}});
      }
    }

    #region Authentication-Logic

    /// <summary>
    /// The image HttpClient calls this for Graph requests. When the silent login throws or returns
    /// nothing, an interactive login is attempted, so loading an image can show a sign-in prompt.
    /// It returns null when both attempts fail.
    /// </summary>
    private static async Task<AuthenticationHeaderValue> GetAzureTokenForMsGraph(Uri resourceUrl, bool beforeRequest)
    {
      // Step 1: Try to re-authenticate silently...
      MSALAuthenticationResult graphToken = null;
      try
      {
        graphToken = await AuthenticationExtensions.TryLoginAdSilent(AppParameters.MsGraphBaseUrl.AbsoluteUri, Settings.Current.MobileUserName, AppParameters.UseAdalBroker)
          .ConfigureAwait(false);
      }
      catch (MSALUiRequiredException)
      {
        // Use interactive logic next...
      }
      catch (Exception authEx)
      {
        // Track error silently...
        Crashes.TrackError(authEx, new Dictionary<string, string> {{"ErrorMessage", $"Error getting azure graph token (silent): {Settings.Current.MobileUserName}"}});
      }

      // Step 2: If still not authenticated, try it interactive...
      if (graphToken == null)
      {
        // Fall back to interactive login...
        try
        {
          graphToken = await AuthenticationExtensions.TryLoginAdInteractive(AppParameters.MsGraphBaseUrl.AbsoluteUri, Settings.Current.MobileUserName, AppParameters.UseAdalBroker)
            .ConfigureAwait(false);
        }
        catch (Exception authEx)
        {
          // Track error silently...
          Crashes.TrackError(authEx, new Dictionary<string, string> {{"ErrorMessage", $"Error getting azure graph token: {Settings.Current.MobileUserName}"}});
        }
      }

      if (graphToken != null)
      {
        // The account name returned by the token replaces the stored user name. Later silent
        // logins and the profile photo URL then use that name.
        if (graphToken.Account.Username != Settings.Current.MobileUserName)
          Settings.Current.MobileUserName = graphToken.Account.Username;

        return new AuthenticationHeaderValue("Bearer", graphToken.AccessToken);
      }

      return null;
    }

    /// <summary>
    /// Returns true when the current token is non-empty and not expired, and false only when the
    /// silent login yields no user. The profile photo is preloaded only when MobileUserToken is
    /// set.
    /// </summary>
    private async Task<bool> InitializeAzureUser()
    {
      // Swallow error when token has not been expired...
      var user = MobileClient?.CurrentUser;
      if (!string.IsNullOrWhiteSpace(user?.MobileServiceAuthenticationToken) && !MobileClient.IsTokenExpired())
        return true;

      // Fire SILENT login action...
      var currentUser = await TryLoginSilent().ConfigureAwait(true);
      if (currentUser == null)
        return false;

      // Register login as user when not being null AND when not (wrongly) overwriting the token...
      MobileClient.CurrentUser = currentUser;

      // Then preload profile determines user is available after re-authentication silently...
      if (!string.IsNullOrWhiteSpace(Settings.Current.MobileUserToken))
      {
        // Fire FIRE-AND-FORGET action; HAS to cache profile-image for next resume (even when not returning task) - also NOT awaiting on purpose ...
        if (MobileClient?.CurrentUser != null && !DesignMode.IsDesignModeEnabled)
          PreLoadProfileImage();

        // Short-circuit authentication when MobileClient.CurrentUser appears NULL...
        if (MobileClient?.CurrentUser == null)
          return false;
      }

      // Return SUCCESS when tokens are still expired, but we did not have any errors...
      return true;
    }

    #endregion Authentication-Logic

    #region Azure-Connectivity-Logic

    /// <summary>
    /// _azureClient is assigned before InitializeAzureSynchronization starts, and that method reads
    /// MobileClient. Assigning first makes the getter return the new instance instead of creating
    /// another client. Synchronization setup is not awaited, so code right after the first
    /// MobileClient access may still see SyncContext uninitialized.
    /// </summary>
    private void EnsureAzureClientAndTryLoadUser()
    {
      // Retrieve Azure Client (one-time only!)...
      if (_azureClient == null)
      {
        // One-time instantiate of Azure client...
        _azureClient = new MobileServiceClient(AppParameters.AzureBackendUrl, new JwtDeviceTokenHandler(), new ZumoAuthTokenHandler(GetMobileUserTokenDelegate));

        // Set handler to refresh tokens globally in the Azure client - BUT: NOT awaiting on purpose!
        InitializeAzureSynchronization(false).FireAndForget();
      }

      // TryLoadAzureUser + Save state for restore (if available)...
      if (_azureClient.CurrentUser == null)
        _azureClient.TryLoadAzureUser();
    }

    /// <summary>
    /// ZumoAuthTokenHandler calls this for backend requests. A still-valid cached token is returned
    /// without signing in. Otherwise CurrentUser is replaced whenever a new token was asked for,
    /// the silent login failed, or the token changed. A failed silent login therefore sets
    /// CurrentUser to null, and null is returned.
    /// </summary>
    private async Task<string> GetMobileUserTokenDelegate(Uri resourceUrl, bool needNewToken)
    {
      if (!needNewToken && MobileClient?.CurrentUser != null && !MobileClient.IsTokenExpired())
        return MobileClient.CurrentUser?.MobileServiceAuthenticationToken;

      var currentUser = await TryLoginSilent().ConfigureAwait(true);
      if (needNewToken || currentUser == null || string.IsNullOrWhiteSpace(currentUser.MobileServiceAuthenticationToken) ||
          !currentUser.MobileServiceAuthenticationToken.Equals(MobileClient.CurrentUser?.MobileServiceAuthenticationToken))
      {
        // Set currently user logged in here, to be picked-up by the LoginControl to continue with contextual authentication...
        MobileClient.CurrentUser = currentUser;
      }

      // Return the possibly NEW authentication token: string may be NULL or EMPTY when (really) not authenticated...
      return MobileClient.CurrentUser?.MobileServiceAuthenticationToken;
    }

    /// <summary>
    /// Callers cannot await this method, so every error is handled inside, with the same NotFound
    /// filtering as the task's Error callback.
    /// </summary>
    public async void PreLoadProfileImage()
    {
      try
      {
        // Ensure profile image task is set - and fail-fast when we're not able to create correct TaskParameter instance...
        EnsureProfileImageTask();

        // Do the actual preload of the profile image in the downloaded async task...
        await _profileImageTask.PreloadAsync().ConfigureAwait(false);
      }
      catch (Exception imageEx)
      {
        // Swallow NotFound - actual error - as we cannot do anything about it, and we cannot upload a photo ourselves...
        var dException = imageEx as DownloadHttpStatusCodeException;
        if (dException?.HttpStatusCode == HttpStatusCode.NotFound)
          return;
        if (imageEx.InnerException != null)
        {
          if (imageEx.InnerException.Message == "NotFound" || imageEx.InnerException.Message == "HttpHeadersTimeout")
            return;
        }

        // Track error silently...
        Crashes.TrackError(imageEx, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error pre-loading profile image!")) {{"ProfileImageUrl", _profileImageTask?.Path ?? string.Empty}});
      }
    }

    /// <summary>
    /// Returns null when no user name is stored, when MSAL gives no result, or on any error. The
    /// two MSAL codes listed are not tracked. The id_token is added to the login payload only when
    /// MSAL supplies one.
    /// </summary>
    private async Task<MobileServiceUser> TryLoginSilent()
    {
      // Bail-out immediately if we don't know user name at all...
      if (string.IsNullOrWhiteSpace(Settings.Current.MobileUserName))
        return null;

      try
      {
        var authenticationResult = await MobileClient.TryLoginAdSilent(Settings.Current.MobileUserName, AppParameters.UseAdalBroker).ConfigureAwait(true);
        if (authenticationResult != null)
        {
          // Store account username again, in case it differs...
          if (authenticationResult.Account.Username != Settings.Current.MobileUserName)
            Settings.Current.MobileUserName = authenticationResult.Account.Username;

          // Assemble payload...
          var payload = new JObject {["access_token"] = authenticationResult.AccessToken};
          if (!string.IsNullOrWhiteSpace(authenticationResult.IdToken))
            payload["id_token"] = authenticationResult.IdToken;

          // Start logging-in with azure AD id_token and access_token...
          return await MobileClient.LoginAsync(MobileServiceAuthenticationProvider.WindowsAzureActiveDirectory, payload);
        }
      }
      catch (MSALException msalEx)
      {
        // Ignore certain exceptions thrown when tokens are no longer valid - as it doesn't matter anymore (authentication token has expired)...
        if (msalEx.ErrorCode != "failed_to_acquire_token_silently_from_broker" && msalEx.ErrorCode != "interaction_required")
        {
          // Track other error silently...
          Crashes.TrackError(msalEx, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error trying to re-authenticate silently!")) {{"UserName", Settings.Current.MobileUserName}, {"ExceptionType", msalEx.GetType().Name}});
        }
      }
      catch (Exception ex)
      {
        // Track other error silently...
        Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error trying to re-authenticate silently!")) {{"UserName", Settings.Current.MobileUserName}, {"ExceptionType", ex.GetType().Name}});
      }

      return null;
    }

    /// <summary>
    /// Tables must be defined on the store before SyncContext.InitializeAsync is called, so the
    /// store is set up once and reused. force re-initializes even when the context is already
    /// initialized.
    /// </summary>
    private async Task InitializeAzureSynchronization(bool force)
    {
      try
      {
        // Define local store path...
        const string dbName = "checkin.db";
        var dbPath = Path.Combine(MobileServiceClient.DefaultDatabasePath, dbName);

        // Ensure local store is defined...
        if (_store == null)
        {
          // Ensure default working directory is available...
          _store = new MobileServiceSQLiteStore(dbPath);

          // If default directory is available, proceed with server (conflicts) settings...
          var settings = new MobileServiceJsonSerializerSettings
          {
            CamelCasePropertyNames = true,
            DateTimeZoneHandling = DateTimeZoneHandling.RoundtripKind,
            Error = SyncTableSerializationError,
            MissingMemberHandling = MissingMemberHandling.Ignore,
            NullValueHandling = NullValueHandling.Include,
            DefaultValueHandling = DefaultValueHandling.Populate
          };

          // Ensure culture is used that is applied somewhere else; mostly (en-US)...
          var localeService = DependencyService.Get<ILocaleService>();
          // Without a registered ILocaleService, the serializer keeps its default culture.
          if (localeService != null)
            settings.Culture = localeService.GetCurrentCulture();

          // Define data store using default (relaxed) serialization/deserialization settings...
          _store.DefineTable<CompanyItem>(settings);
          _store.DefineTable<WorkSiteItem>(settings);
          _store.DefineTable<LanguageItem>(settings);
          _store.DefineTable<ContactItem>(settings);
          _store.DefineTable<LocationUpdateItem>(settings);
          _store.DefineTable<CheckInUpdateItem>(settings);
          _store.DefineTable<CheckInItem>(settings);
          _store.DefineTable<UserTripItem>(settings);
          _store.DefineTable<TripPositionItem>(settings);
        }

        // If Azure client is NOT initialized, OR we have currently User associated, start synchronization...
        if (force || !MobileClient.SyncContext.IsInitialized)
          await MobileClient.SyncContext.InitializeAsync(_store, new MobileSyncHandler(true));
      }
      catch (SQLiteException sqlEx)
      {
        // The lock case is recognised only by the message text. It deletes the database files and
        // retries with force.
        if (sqlEx.Message.Contains("database is locked"))
        {
          // Allow Debugging session...
          if (Debugger.IsAttached)
            Debugger.Break();

          // Check (locked) file status...
          var files = Directory.GetFiles(MobileServiceClient.DefaultDatabasePath);

          // Delete database files on locked situation...
          DeleteDbFiles();

          // Retry synchronization initialization...
          await InitializeAzureSynchronization(true);
        }
        else
        {
          // Ensure error is shown...
          Crashes.TrackError(sqlEx, AppCenterHelper.InitPropertiesWithErrorMessage("Error configuring Azure Client local store!"));
        }
      }
      catch (Exception ex)
      {
        // For debugging purposes only...
        if (Debugger.IsAttached)
          Debugger.Break();

        // Swallow error unless we are attached...
        Crashes.TrackError(ex, AppCenterHelper.InitPropertiesWithErrorMessage("Error configuring Azure Client local store!"));
      }
    }

    /// <summary>Allow informational errors to be displayed, but ignore them by supplying Response body below...</summary>
    private void SyncTableSerializationError(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
    {
      // Non-string objects and members are logged with the "-is-NULL" placeholders too, because
      // they are read with "as string".
      var ex = e.ErrorContext.Error;

      Crashes.TrackError(ex,
        new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Table sync error!"))
        {
          {"CurrentObject", e.CurrentObject as string ?? "Current-is-NULL"},
          {"JsonErrorPath", e.ErrorContext.Path},
          {"JsonMember", e.ErrorContext.Member as string ?? "Member-is-NULL"},
          {"OriginalObject", e.ErrorContext.OriginalObject as string ?? "Original-is-NULL"},
          {"IsHandled", $"{e.ErrorContext.Handled}"}
        });
    }

    /// <summary>
    /// Push-only. Both table calls pass pull and purge as false, so no server data is downloaded
    /// here.
    /// </summary>
    private async Task StartSynchronization()
    {
      try
      {
        // Push Azure Sync context - process necessary updates...
        await MobileClient.SyncContext.PushAsync();

        // Synchronize for all (related) tables that need an update from at the current moment...
        await SyncAzureTable<UserTripItem>("UserTripQueryId", true, false, false);
        await SyncAzureTable<TripPositionItem>("TripPositionQueryId", true, false, false);
      }
      catch (Exception ex)
      {
        // Ensure error is tracked, but ignore if login is offline...
        Crashes.TrackError(ex, AppCenterHelper.InitPropertiesWithErrorMessage("Error synchronizing Azure tables!"));
      }
    }

    /// <summary>
    /// Pull and purge touch only TModel, but the push sends pending operations of every table in
    /// the sync context. Only MobileServicePushFailedException is caught here; a timeout from the
    /// cancellation tokens reaches the caller. The token sources are disposed in finally on every
    /// path.
    /// </summary>
    private async Task SyncAzureTable<TModel>(string queryUniqueId, bool push = true, bool pull = false, bool purge = false) where TModel : BaseItem
    {
      ReadOnlyCollection<MobileServiceTableOperationError> syncErrors = null;
      CancellationTokenSource downloadToken = null;
      CancellationTokenSource purgeToken = null;
      CancellationTokenSource uploadToken = null;
      // The sync window is the last three months. AddMonths clamps to the target month's length,
      // so three months before the 31st can land on the 28th, 29th or 30th.
      var onlySyncAfter = DateTime.Now.AddMonths(-3);

      try
      {
        // Pull and purge may take 60 seconds each, the push 240 seconds.
        downloadToken = new CancellationTokenSource(TimeSpan.FromSeconds(60));
        purgeToken = new CancellationTokenSource(TimeSpan.FromSeconds(60));
        uploadToken = new CancellationTokenSource(TimeSpan.FromSeconds(240));
        var syncTable = MobileClient.GetSyncTable<TModel>();

        // The query id is "{queryUniqueId}-Pull", and the sync SDK keeps incremental-pull state
        // under that id, so renaming it restarts a full pull. Pages are capped at 50 rows.
        if (pull)
          await syncTable.PullAsync($"{queryUniqueId}-Pull", syncTable.Where(i => i.CreatedAt > onlySyncAfter), true, downloadToken.Token, new PullOptions {MaxPageSize = 50}).ConfigureAwait(false);

        // Rows that are deleted or older than the window are removed locally. The force flag is
        // true, so pending local operations on those rows are discarded as well.
        if (purge)
          await syncTable.PurgeAsync($"{queryUniqueId}-Purge", syncTable.Where(i => i.Deleted || (i.CreatedAt < onlySyncAfter)), true, purgeToken.Token).ConfigureAwait(false);

        if (push)
          await MobileClient.SyncContext.PushAsync(uploadToken.Token).ConfigureAwait(false);

        // Ensure all memory is freed...
        syncTable = null;
      }
      catch (MobileServicePushFailedException pushEx)
      {
        // Allow Debugging session...
        if (Debugger.IsAttached)
          Debugger.Break();

        // Keep the push errors to resolve them below...
        if (pushEx.PushResult != null)
          syncErrors = pushEx.PushResult.Errors;
      }
      finally
      {
        purgeToken?.Dispose();
        downloadToken?.Dispose();
        uploadToken?.Dispose();
      }

      // Resolve push errors: keep the server version of updates, discard all other operations...
      if (syncErrors != null)
      {
        foreach (var syncError in syncErrors)
        {
          // An update conflict that carries a server copy keeps the server version. Every other
          // failed operation is dropped locally and is not retried.
          if (syncError.OperationKind == MobileServiceTableOperationKind.Update && syncError.Result != null)
            await syncError.CancelAndUpdateItemAsync(syncError.Result);
          else
            await syncError.CancelAndDiscardItemAsync();
        }
      }
    }

    #endregion Azure-Connectivity-Logic

    #region Notification-Logic

    /// <summary>
    /// Templates are stored as compact JSON. Settings are written only when the templates or the
    /// push token differ from the stored value. Errors are tracked, never thrown.
    /// </summary>
    public async void EnsurePushRegistration()
    {
      // Fail fast when no notification service is available...
      var service = DependencyService.Get<INotificationService>();
      if (service == null)
        return;

      string currentTemplates = null;
      string[] categories = null;
      try
      {
        // Refresh currently set templates in settings when they have changed...
        currentTemplates = service.GetTemplates().ToString(Formatting.None);
        if (Settings.Current.PushTemplates != currentTemplates)
          Settings.Current.PushTemplates = currentTemplates;

        // Ensure push token is assigned - and STORED locally...
        var pushToken = await service.RegisterAsync(categories).ConfigureAwait(false);
        if (pushToken != Settings.Current.PushToken)
          Settings.Current.PushToken = pushToken;
      }
      catch (Exception ex)
      {
        // Track error anyway; most likely error is that the device is not registered correctly...
        Crashes.TrackError(ex, new Dictionary<string, string> {{"Message", "Error ensuring push templates"}});
      }
    }

    #endregion Notification-Logic

    #region Disposing-Logic

    private void UnloadProfileImageTask()
    {
      _profileImageTask?.Dispose();
      _profileImageTask = null;
    }

    private void UnloadAzureClient()
    {
      try
      {
        if (_azureClient != null)
        {
          // Ensure azure clients is released...
          _azureClient.Dispose();
          _azureClient = null;
        }
      }
      catch (Exception)
      {
        /* Don't do anything; we cannot restore the MobileClient */
      }
    }

    #endregion Disposing-Logic

    private async Task CheckVersion()
    {
      Version latestVersion = null;
      try
      {
        // Short-circuit when no Network is available...
        if (Connectivity.NetworkAccess != NetworkAccess.Internet)
          return;

        // Fetch latest version from backend - but only if network connectivity is present...
        if (Version.TryParse(await MobileClient.InvokeApiAsync<string>("Device/GetLastVersion", HttpMethod.Get, null), out latestVersion))
        {
          if (latestVersion > AppVersion)
            await UserDialogs.Instance.AlertAsync("Er is een nieuw versie beschikbaar, ga a.u.b. naar de store en update de Selvazo-werkt app"
              , "Nieuwe versie!", "Ok");
        }
      }
      catch (Exception)
      {
        // Swallow error silently...
      }
    }

    /// <summary>
    /// Upgrade runs after CheckVersion whatever that task's outcome. On success it shifts
    /// CurrentVersion into PreviousVersion and stores AppVersion, so the next start skips every
    /// block. On failure it writes back the values read at entry, so the next start retries the
    /// whole migration.
    /// </summary>
    private void Upgrade()
    {
      // Determine if we are upgrading from YET-TO-BE-DETERMINED version...
      Version previousVersion = Settings.Current.PreviousVersion;
      Version currentVersion = Settings.Current.CurrentVersion;

      // Wrap (risky) upgrade logic in try-catch block; to trace error in AppCenter.analytics, and to restore previous versions if needed...
      try
      {
        // Reset Tracking service, in case of resume, or in case of deadlock in code...
        if (AppVersion >= new Version(0, 2, 2, 10)) // Changes in configuration for 0.2.2.10...
        {
          if (currentVersion == null || currentVersion < AppVersion || currentVersion == _upgradeWhenVersion)
          {
            // Finally clear current trip/previous position values - as they may cause issues during upgrade when timeout-error was thrown...
            Settings.Current.RemoveKey("LastPositionModel");
            Settings.Current.RemoveKey("LastKnownPositionModel");
            Settings.Current.RemoveKey("LocationMonitoringIncludeHeading");

            // Decrease LocationMonitoringMinimumTime since we don't need that long now...
            Settings.Current.LocationMonitoringMinimumTime = TimeSpan.FromSeconds(Settings.GpsMinUpdateSeconds);
          }
        }

        // Changes in configuration for 0.2.23.32...
        if (AppVersion >= new Version(0, 2, 23, 32))
        {
          if (currentVersion == null || currentVersion < AppVersion || currentVersion == _upgradeWhenVersion)
          {
            // Remove settings as we are going to use partially in memory persistence...
            Settings.Current.RemoveKey("IsTrackingPosition");

            // Decrease LocationMonitoringMinimumTime since we don't need that long now...
            Settings.Current.LocationMonitoringMinimumTime = TimeSpan.FromSeconds(Settings.GpsMinUpdateSeconds);
          }
        }

        // Ensure trip and positions settings are cleared - AS it may happen that some locations are not uploaded...
        if (AppVersion >= new Version(0, 2, 27, 36))
        {
          if (currentVersion == null || currentVersion < AppVersion || currentVersion == _upgradeWhenVersion)
          {
            // Ensure trip and positions settings are removed to keep local cache consitent...
            Settings.Current.RemoveKey("TripPoints");
            Settings.Current.RemoveKey("TripStart");
            Settings.Current.RemoveKey("CurrentTrip");
            Settings.Current.RemoveKey("TripStartingPosition");
            Settings.Current.RemoveKey("LastTrip");
          }
        }

        if (AppVersion >= new Version(0, 2, 52, 61))
        {
          if (currentVersion == null || currentVersion < AppVersion || currentVersion == _upgradeWhenVersion)
          {
            // Remove location monitoring settings; now the location service determines compliance entirely...
            Settings.Current.RemoveKey("LocationMonitoringMinimumDistance");
          }
        }

        // Ensure current versions are persisted...
        Settings.Current.PreviousVersion = currentVersion;
        // PreviousVersion is written from the value read at entry, before CurrentVersion is
        // overwritten; swapping these two lines would store AppVersion as the previous version.
        Settings.Current.CurrentVersion = AppVersion;
      }
      catch (Exception upEx)
      {
        var errorProperties = new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error executing upgrade logic!"))
        {
          {$"{nameof(Settings.Current.PreviousVersion)}", $"{previousVersion ?? (object) "<UNKNOWN>"}"},
          {$"{nameof(Settings.Current.CurrentVersion)}", $"{currentVersion ?? (object) "<UNKNOWN>"}"},
          {"AppVersion", AppVersion.ToString()}
        };

        // Track SINGLE error on FIRST run of new version; data I/O may have varying results...
        Crashes.TrackError(upEx, errorProperties);

        // Restore previous/current values to try the upgrade again the next time...
        try
        {
          // Restoring both values keeps CurrentVersion below AppVersion, so the migration runs
          // again on the next start.
          Settings.Current.PreviousVersion = previousVersion;
          Settings.Current.CurrentVersion = currentVersion;
        }
        catch (Exception restoreEx)
        {
          // Show IMPOSSIBLE situation to internal AppCenter...
          var restoreErrorProperties = new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error restoring previous versions after upgrade error!"))
          {
            {$"{nameof(Settings.Current.PreviousVersion)}", $"{previousVersion ?? (object) "<UNKNOWN>"}"},
            {$"{nameof(Settings.Current.CurrentVersion)}", $"{currentVersion ?? (object) "<UNKNOWN>"}"},
            {"AppVersion", AppVersion.ToString()}
          };
          Crashes.TrackError(restoreEx, restoreErrorProperties);
        }
      }
    }

    /// <summary>
    /// Inserts a probe trip into the local table and deletes it again.
    /// MobileServiceLocalStoreException marks a mismatched table layout, and then the whole
    /// database is dropped and rebuilt.
    /// </summary>
    private async void EnsureTripTable()
    {
      // Determine if complete table drop is necessary...
      var shouldDelete = false;
      try
      {
        // Determine if database error is present AND therefore ersurre that deleting the table is necessary...
        var tripTable = MobileClient.GetSyncTable<UserTripItem>();
        var userTrip = new UserTripItem
        {
          Id = Guid.NewGuid().ToUpperString(),
          TripStart = DateTimeOffset.Now,
          DesiredAccuracy = -1,
          PointCount = -1,
          TravelDistance = -1,
          TripRole = "Test"
        };

        // Check if table has correct mapping of fields...
        try
        {
          await tripTable.InsertAsync(userTrip);
          await tripTable.DeleteAsync(userTrip);
        }
        catch (MobileServiceLocalStoreException)
        {
          // Determine if actual field error is present in exception...
          shouldDelete = true;
        }

        // Trip table needs reset - yes...
        if (shouldDelete)
        {
          // Release table...
          _store.Dispose();
          // The store is disposed and cleared before the files are deleted, so
          // InitializeAzureSynchronization builds a fresh store. force is passed because the sync
          // context is already initialized.
          _store = null;

          // Drop database file(s)...
          DeleteDbFiles();

          // Ensure database and table are re-created instantaneously...
          await InitializeAzureSynchronization(true);
        }
      }
      catch (Exception ex)
      {
        // Track error in AppCenter...
        Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error ensuring trip table layout!")));
      }
    }

    /// <summary>
    /// The pattern matches every file whose name starts with "checkin.", so it must follow dbName
    /// in InitializeAzureSynchronization. A failure part-way can leave some files in place.
    /// </summary>
    private void DeleteDbFiles()
    {
      try
      {
        var names = Directory.GetFiles(MobileServiceClient.DefaultDatabasePath, "checkin.*");
        foreach (var tripTableFile in names)
          File.Delete(tripTableFile);
      }
      catch (Exception ex)
      {
        // Track error in AppCenter...
        Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error deleting database files!")));
      }
    }

    /// <summary>
    /// Does nothing when no ILocalNotificationService is registered.
    /// </summary>
    private void InitializeNotificationService()
    {
      // Ensure local notification service is available for multiple mechanisms - like OUR local central manager...
      var service = DependencyService.Get<ILocalNotificationService>();

      // Ensure notifications are initialized before first login (via notification)...
      service?.InitializeNotifications();
    }
  }
}
