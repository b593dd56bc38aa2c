/*
 * Persists the app's settings and session state in the Xamarin.Essentials Preferences store, using
 * one lazily created shared instance reached through Settings.Current, with each key taken from
 * the property's name. Plain strings, booleans and numbers are read and written through
 * Preferences directly and then passed to the Observable base's SetProperty. Other values go
 * through typed GetSetting/SetSetting overloads: these delete the key when it is set to the
 * overload's default, and they raise OnPropertyChanging/OnPropertyChanged only when the stored
 * value differs. Reference types such as versions, positions and check-ins are stored as JSON text
 * through SetJsonProperty, SetToJson and GetFromJson, which share one JsonSerializerSettings. Read
 * and serialization failures are reported to App Center Crashes, and most catch blocks also delete
 * the offending key, so later reads fall back to defaults.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Xamarin.Essentials;

using Newtonsoft.Json;

using Plugin.Geolocator.Abstractions;

using Toolkit = TalveNex.Toolkit.Base;

using AppCenter = Microsoft.AppCenter;

using TalveNex.TimeManagerApp.Library.Models;
using TalveNex.TimeManagerApp.Library.RequestObjects;
using TalveNex.TimeManagerApp.Library.ResponseObjects;
using TalveNex.TimeManagerApp.Shared.Models;

namespace TalveNex.TimeManagerApp.Shared.Helpers
{
    /// <summary>
    /// This is the Settings class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters.
    /// </summary>
    public sealed class Settings : Toolkit.Helpers.Observable
    {
        /// <summary>
        /// Filled by Current on first access and assigned nowhere else. Every property works on the
        /// same Preferences store, so all callers share state through this one object.
        /// </summary>
        private static Settings _settingsInstance = null;   // The singleton instance of this setting class

        /// <summary>
        /// Fallback for Count when the key is absent, so an empty or cleared store reads as zero.
        /// </summary>
        private const int CountDefault = default(int);

        /// <summary>
        /// JSON Serialization settings for all JSON operations
        /// </summary>
        private readonly JsonSerializerSettings _serializerSettings;

        /// <summary>
        /// Min GPS update interval in seconds
        /// </summary>
        public const int GpsMinUpdateSeconds = 5;    // Min GPS update interval in seconds

        /// <summary>
        /// Private, so instances come only from Current. It builds the JSON settings and reads
        /// nothing from Preferences.
        /// </summary>
        private Settings()
        {
            // Shared by every JSON read and write. RoundtripKind keeps each DateTime's Kind in the
            // text, so a UTC value reads back as UTC. Ignore lets stored JSON carry properties the
            // target type lacks. The Error callback turns member failures into tracked, handled
            // errors.
            _serializerSettings = new JsonSerializerSettings
            {
                // Allow nulls
                NullValueHandling = NullValueHandling.Include,

                // Set Json DateTimeZone handling
                DateTimeZoneHandling = DateTimeZoneHandling.RoundtripKind,

                // An eventhandler for serialization errors.
                Error = SettingSerializationError,

                // Ignore missing fields
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
        }

        /// <summary>
        /// Handles serialization errors that may occur
        /// </summary>
        /// <param name="sender">The object that caused the error</param>
        /// <param name="e">The error information</param>
        private void SettingSerializationError(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs e)
        {
            // Track it
            AppCenter.Crashes.Crashes.TrackError(e.ErrorContext.Error, new System.Collections.Generic.Dictionary<string, string>
            {
                { "JsonMember", e.ErrorContext.Member?.ToString() ?? string.Empty },
                { "JsonObject", e.ErrorContext.OriginalObject?.ToString() ?? string.Empty },
                { "JsonPath", e.ErrorContext.Path ?? string.Empty },
                { "ErrorMessage", "Error deserializing JSON value" }
            });

            // Prevent the exception from being rethrown
            e.ErrorContext.Handled = true;
        }

        /// <summary>
        /// The first get constructs the instance and later gets return the same object, so anything
        /// listening for property changes must attach to this instance.
        /// </summary>
        public static Settings Current
        {
            get
            {
                return _settingsInstance ?? (_settingsInstance = new Settings());
            }
        }

        /// <summary>
        /// Clears the stored settings
        /// </summary>
        public void Clear()
        {
            // Wipes every key in the default Preferences store at once without calling
            // OnPropertyChanging or OnPropertyChanged. Afterwards each getter returns its
            // fallback: an empty string, null, MinValue, or the overload's default.
            Preferences.Clear();
        }

        /// <summary>
        /// Removes a key from the settings store
        /// </summary>
        /// <param name="key">The name of the setting</param>
        /// <returns><c>True</c> if the setting was found, <c>False</c> otherwise</returns>
        public bool RemoveKey(string key)
        {
            // ContainsKey is checked first so the result can report whether anything was removed.
            // As with Clear, no change notification is raised here.
            if(Preferences.ContainsKey(key))
            {
                // Remove setting
                Preferences.Remove(key);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Count of items in sync queue
        /// </summary>
        public int Count
        {
            get
            {
                return Preferences.Get(nameof(Count), CountDefault);
            }

            set
            {
                // This pattern is shared by the plain Preferences-backed properties. The old value
                // is read through the getter and the new value is written unconditionally. Both
                // values then go to the base SetProperty, with the old one held in a local.
                // Whatever SetProperty writes into that local is discarded, because Preferences
                // already holds the new value.
                int previousValue = Count;
                Preferences.Set(nameof(Count), value);
                SetProperty(ref previousValue, value);
            }
        }

        #region Settings Constants

        /// <summary>
        /// Previous (existing) app version
        /// </summary>
        public Version PreviousVersion
        {
            get
            {
                // Deserialized from the JSON stored under PreviousVersion. Reads null when the key
                // is missing, blank or unreadable.
                return GetFromJson<Version>();
            }

            set
            {
                // SetJsonProperty writes the new JSON first, then gives SetProperty the previously
                // stored JSON text and the new text. The change flag is therefore judged on
                // serialized text, not on object identity. The timestamp is refreshed only when
                // that flag is true.
                if (SetJsonProperty(value, nameof(PreviousVersion)))
                {
                    PreviousVersionChangedAt = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// At which point in time the <see cref="PreviousVersion"/> was last changed
        /// </summary>
        public DateTime PreviousVersionChangedAt
        {
            get
            {
                // Reads DateTime.MinValue until a version change stamps a time, or after the key
                // has been removed.
                return GetSetting(DateTime.MinValue);
            }

            // Within this class only PreviousVersion's setter assigns it, always with
            // DateTime.UtcNow.
            private set
            {
                SetSetting(value);
            }
        }

        /// <summary>
        /// Current (new) app version
        /// </summary>
        public Version CurrentVersion
        {
            get
            {
                return GetFromJson<Version>();
            }

            set
            {
                // Same flow as PreviousVersion: CurrentVersionChangedAt is stamped only when the
                // stored JSON text reports a change.
                if (SetJsonProperty(value, nameof(CurrentVersion)))
                {
                    CurrentVersionChangedAt = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// At which point in time the <see cref="CurrentVersion"/> was last changed
        /// </summary>
        public DateTime CurrentVersionChangedAt
        {
            get
            {
                return GetSetting(DateTime.MinValue);
            }

            private set
            {
                SetSetting(value);
            }
        }

        public string DeviceId
        {
            get
            {
                return Preferences.Get(nameof(DeviceId), string.Empty);
            }

            set
            {
                string previousValue = DeviceId;
                Preferences.Set(nameof(DeviceId), value);
                SetProperty(ref previousValue, value);
            }
        }

        public string DeviceUserId
        {
            get
            {
                return Preferences.Get(nameof(DeviceUserId), string.Empty);
            }

            set
            {
                string previousValue = DeviceUserId;
                Preferences.Set(nameof(DeviceUserId), value);
                SetProperty(ref previousValue, value);
            }
        }

        /// <summary>
        /// Read with an empty-string fallback that matches the setter's default. Assigning
        /// string.Empty deletes the key, and the getter then returns string.Empty again.
        /// </summary>
        public string DeviceToken
        {
            get
            {
                return Preferences.Get(nameof(DeviceToken), string.Empty);
            }

            set
            {
                // Uses the string SetSetting with string.Empty as the removal default. A null
                // assignment does not equal that default, so it takes the write branch instead of
                // the removal branch.
                SetSetting(value, string.Empty);
            }
        }

        public bool? FirstRun
        {
            get
            {
                // The bool? GetSetting returns null while the key is absent, so this reads null,
                // not true, until a value has been stored. The true is only the fallback passed to
                // Preferences.Get once the key exists.
                return GetSetting(true);
            }

            set
            {
                // Assigning null removes the key (so reads return null) when the stored value
                // reads as anything other than false. Assigning true or false stores it as given.
                SetSetting(value);
            }
        }

        public bool? SyncNonCriticalThroughWifi
        {
            get
            {
                // Same tri-state behaviour as FirstRun: null until a value has been stored.
                return GetSetting(true);
            }

            set
            {
                SetSetting(value);
            }
        }

        /// <summary>
        /// Minimum interval between two location updates. Default: 5 seconds
        /// </summary>
        public TimeSpan LocationMonitoringMinimumTime
        {
            get
            {
                // Defaults to GpsMinUpdateSeconds, so an absent key reads as 00:00:05. A stored
                // value is kept as ticks; for example, 5 seconds is stored as 50,000,000.
                return GetSetting(TimeSpan.FromSeconds(GpsMinUpdateSeconds));
            }

            set
            {
                // Passes TimeSpan.Zero as the removal default, which differs from the getter's
                // 5-second fallback. Assigning TimeSpan.Zero deletes the key, so the next read
                // returns 5 seconds. Assigning 5 seconds stores it explicitly.
                SetSetting(value, default);
            }
        }

        /// <summary>
        /// Minimum movement before trigger new value. Default: 25 meters
        /// </summary>
        public double LocationMonitoringMinimumDistance
        {
            get
            {
                // An absent key reads as 25.
                return GetSetting(25d);
            }

            set
            {
                // The setter's default is 0, not 25. Assigning 0 removes the key so the getter
                // reads 25 again, while assigning 25 stores 25.
                SetSetting(value);
            }
        }

        /// <summary>
        /// Type of movement being tracked. Default: Fitness
        /// 
        /// Other options:
        /// https://github.com/jamesmontemagno/GeolocatorPlugin/blob/master/src/Geolocator%20Plugin/Geolocator.Plugin.Abstractions/ActivityType.cs
        /// </summary>
        public ActivityType LocationMonitoringMovementType
        {
            get
            {
                // Stored as the enum's integer value through the int overloads. An absent key
                // reads as Fitness.
                return (ActivityType)GetSetting((int)ActivityType.Fitness);
            }

            set
            {
                // The int SetSetting uses 0 as its removal default. Assigning the ActivityType
                // member whose numeric value is 0 therefore deletes the key, after which the
                // getter returns Fitness.
                SetSetting((int)value);
            }
        }

        /// <summary>
        /// Gets or sets the last known position
        /// </summary>
        internal PositionModel LastKnownPositionModel
        {
            get
            {
                // JSON keys come from the calling property's name, so LastKnownPositionModel and
                // LastPositionModel are stored separately even though both hold a PositionModel.
                return GetFromJson<PositionModel>();
            }

            set
            {
                // Assigning null makes SetToJson write a null string. GetFromJson then treats the
                // null or blank stored text as a null object.
                SetJsonProperty(value);
            }
        }

        /// <summary>
        /// Gets or sets the last known position
        /// </summary>
        internal PositionModel LastPositionModel
        {
            get
            {
                return GetFromJson<PositionModel>();
            }

            set
            {
                SetJsonProperty(value);
            }
        }

        public string MobileUserId
        {
            get
            {
                return Preferences.Get(nameof(MobileUserId), string.Empty);
            }

            set
            {
                string previousValue = MobileUserId;
                Preferences.Set(nameof(MobileUserId), value);
                SetProperty(ref previousValue, value);
            }
        }

        public string MobileUserName
        {
            get
            {
                return Preferences.Get(nameof(MobileUserName), string.Empty);
            }

            set
            {
                string previousValue = MobileUserName;
                Preferences.Set(nameof(MobileUserName), value);
                SetProperty(ref previousValue, value);
            }
        }

        public string MobileDisplayName
        {
            get
            {
                return Preferences.Get(nameof(MobileDisplayName), string.Empty);
            }

            set
            {
                string previousValue = MobileDisplayName;
                Preferences.Set(nameof(MobileDisplayName), value);
                SetProperty(ref previousValue, value);
            }
        }

        public string MobileUserToken
        {
            get
            {
                return Preferences.Get(nameof(MobileUserToken), string.Empty);
            }

            set
            {
                string previousValue = MobileUserToken;
                Preferences.Set(nameof(MobileUserToken), value);
                SetProperty(ref previousValue, value);
            }
        }

        public bool StartTripMeter
        {
            get
            {
                return Preferences.Get(nameof(StartTripMeter), false);
            }

            set
            {
                bool previousValue = StartTripMeter;
                Preferences.Set(nameof(StartTripMeter), value);
                SetProperty(ref previousValue, value);
            }
        }

        public string BlueToothDeviceId
        {
            get
            {
                return Preferences.Get(nameof(BlueToothDeviceId), string.Empty);
            }

            set
            {
                string previousValue = BlueToothDeviceId;
                Preferences.Set(nameof(BlueToothDeviceId), value);
                SetProperty(ref previousValue, value);
            }
        }

        internal WorkSiteItem LastWorkSite
        {
            get
            {
                return GetFromJson<WorkSiteItem>();
            }

            set
            {
                SetJsonProperty(value);
            }
        }

        /// <summary>
        /// Trip id of current trip.
        /// </summary>
        internal string TripId
        {
            get
            {
                // Falls back to null rather than string.Empty, unlike most string properties here.
                return Preferences.Get(nameof(TripId), null);
            }

            set
            {
                string id = TripId;
                Preferences.Set(nameof(TripId), value);
                SetProperty(ref id, value);
            }
        }

        internal DateTime TripStarted
        {
            get
            {
                // Uses the DateTime overloads. Assigning DateTime.MinValue deletes the key, and
                // reads then return MinValue.
                return GetSetting(DateTime.MinValue);
            }

            set
            {
                SetSetting(value);
            }
        }

        internal double TripDistance
        {
            get
            {
                // -1 is returned when the key is absent, which distinguishes an absent value from
                // a stored 0.
                return Preferences.Get(nameof(TripDistance), -1d);
            }

            set
            {
                double previousValue = TripDistance;
                Preferences.Set(nameof(TripDistance), value);
                SetProperty(ref previousValue, value);
            }
        }

        internal bool? TripHasMorePoints
        {
            get
            {
                // Reads null until stored, as with FirstRun. false is only the fallback once the
                // key exists.
                return GetSetting(false);
            }

            set
            {
                SetSetting(value);
            }
        }

        /// <summary>
        /// Role of current trip.
        /// </summary>
        internal string TripRole
        {
            get
            {
                return Preferences.Get(nameof(TripRole), null);
            }

            set
            {
                string role = TripRole;
                Preferences.Set(nameof(TripRole), value);
                SetProperty(ref role, value);
            }
        }

        /// <summary>
        /// Kept in the store as the Guid's string text. An absent key reads as Guid.Empty.
        /// </summary>
        internal Guid CurrentCheckInId
        {
            get
            {
                const string key = nameof(CurrentCheckInId);
                Guid empty = Guid.Empty;
                string defaultValue = empty.ToString();

                // new Guid parses the stored text and throws FormatException if the text is not a
                // valid Guid string. There is no catch here, so that exception reaches the caller.
                // This includes the setter, which reads the old value first.
                return new Guid(Preferences.Get(key, defaultValue));
            }

            set
            {
                Guid previousValue = CurrentCheckInId;
                // Guid.ToString() writes the hyphenated "D" form, which the getter's new Guid
                // parses back.
                Preferences.Set(nameof(CurrentCheckInId), value.ToString());
                SetProperty(ref previousValue, value);
            }
        }

        /// <summary>
        /// Current, last and pending check-in data each live under their own JSON key. One can be
        /// set to null without touching the others.
        /// </summary>
        internal CheckInItemResponse CurrentCheckIn
        {
            get
            {
                return GetFromJson<CheckInItemResponse>();
            }

            set
            {
                SetJsonProperty(value);
            }
        }

        internal CheckInItemResponse LastCheckIn
        {
            get
            {
                return GetFromJson<CheckInItemResponse>();
            }

            set
            {
                SetJsonProperty(value);
            }
        }

        internal CheckInRequest PendingCheckIn
        {
            get
            {
                return GetFromJson<CheckInRequest>();
            }

            set
            {
                SetJsonProperty(value);
            }
        }

        internal CheckOutRequest PendingCheckOut
        {
            get
            {
                return GetFromJson<CheckOutRequest>();
            }

            set
            {
                SetJsonProperty(value);
            }
        }

        public DateTime LastCheckInCheck
        {
            get
            {
                return GetSetting(DateTime.MinValue);
            }

            set
            {
                SetSetting(value);
            }
        }

        public bool? IsRecordingTrip
        {
            get
            {
                // Reads null until a value is first stored. The setter is internal, so only code
                // in this assembly can assign it.
                return GetSetting(true);
            }

            internal set
            {
                SetSetting(value);
            }
        }

        internal UserInfoItem UserInfo
        {
            get
            {
                return GetFromJson<UserInfoItem>();
            }

            set
            {
                SetJsonProperty(value);
            }
        }

        public string PushToken
        {
            get
            {
                return Preferences.Get(nameof(PushToken), string.Empty);
            }

            set
            {
                string previousValue = PushToken;
                Preferences.Set(nameof(PushToken), value);
                SetProperty(ref previousValue, value);
            }
        }

        public string PushTemplates
        {
            get
            {
                return Preferences.Get(nameof(PushTemplates), string.Empty);
            }

            set
            {
                string previousValue = PushTemplates;
                Preferences.Set(nameof(PushTemplates), value);
                SetProperty(ref previousValue, value);
            }
        }

        /// <summary>
        /// Mobile installation id for this mobile device.
        /// The OS maintains a (possibly changing) ID for this mobile
        /// installation.  This ID will be registered for push.
        /// </summary>
        public string MobileInstallationId
        {
            get
            {
                return Preferences.Get(nameof(MobileInstallationId), string.Empty);
            }

            set
            {
                string id = MobileInstallationId;
                Preferences.Set(nameof(MobileInstallationId), value);
                SetProperty(ref id, value);
            }
        }

        #endregion

        #region Setting Constants

        /// <summary>
        /// Tri-state read: returns the stored boolean when the key exists and null otherwise.
        /// defaultValue serves only as Preferences.Get's fallback and is never returned for a
        /// missing key.
        /// </summary>
        private bool? GetSetting(bool defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            // If setting already exists
            if (Preferences.ContainsKey(propertyName))
            {
                return Preferences.Get(propertyName, defaultValue);
            }

            // Return 'null' value
            return default;
        }

        /// <summary>
        /// null means delete. A non-null value is written only when it differs from what is stored,
        /// so repeated identical assignments raise no events.
        /// </summary>
        private void SetSetting(bool? value, [CallerMemberName] string propertyName = null)
        {
            bool defaultValue = default;

            bool? temp = default;

            // Removal branch: the key is read first, and the delete and its events happen only
            // when the stored value reads as something other than false. For example, a stored
            // true followed by a null assignment leads to removal.
            if (value == null)
            {
                if (Preferences.ContainsKey(propertyName))
                {
                    try
                    {
                        // If the stored entry cannot be read as a boolean, the error is tracked,
                        // the entry is deleted, and temp stays null. null compares unequal to
                        // false below, so the change events still fire.
                        temp = Preferences.Get(propertyName, defaultValue);
                    }
                    catch (Exception ex)
                    {
                        // Track it
                        AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                        {
                            { "Method", nameof(SetSetting) },
                            { "SettingName", propertyName },
                            { "SettingType", typeof(bool?).Name },
                            { "ErrorMessage", "Error getting existing boolean value (value to set is null)" }
                        });

                        // Remove bad setting
                        Preferences.Remove(propertyName);
                    }

                    if (temp != defaultValue)
                    {
                        // Indicate property is changing
                        OnPropertyChanging(propertyName);

                        // Remove setting
                        Preferences.Remove(propertyName);

                        // Raise changed event
                        OnPropertyChanged(propertyName);
                    }
                }
            }
            else
            {
                // Write branch: temp stays null when the key is absent, so any non-null value,
                // false included, counts as a change. For example, assigning false to a fresh key
                // stores false and notifies.
                try
                {
                    if (Preferences.ContainsKey(propertyName))
                        temp = Preferences.Get(propertyName, defaultValue);
                }
                catch (Exception ex)
                {
                    // Track it
                    AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                    {
                        { "Method", nameof(SetSetting) },
                        { "SettingName", propertyName },
                        { "SettingType", typeof(bool?).Name },
                        { "ErrorMessage", "Error getting existing boolean value (value to set is not null)" }
                    });

                    // Remove bad setting
                    Preferences.Remove(propertyName);
                }

                // Nullable comparison. Assigning true over a stored true does nothing. Assigning
                // true over a stored false or an absent key writes value.Value.
                if (value != temp)
                {
                    // Indicate property is changing
                    OnPropertyChanging(propertyName);

                    // Save new value
                    Preferences.Set(propertyName, value.Value);

                    // Raise changed event
                    OnPropertyChanged(propertyName);
                }
            }
        }

        /// <summary>
        /// Returns the stored DateTime, or defaultValue when the key is absent. An entry that
        /// cannot be read is tracked and deleted, and defaultValue is returned. Later reads then
        /// find no key.
        /// </summary>
        private DateTime GetSetting(DateTime defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            // If setting already exists
            if (Preferences.ContainsKey(propertyName))
            {
                try
                {
                    return Preferences.Get(propertyName, defaultValue);
                }
                catch (Exception ex)
                {
                    // Track it
                    AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                        {
                            { "Method", nameof(GetSetting) },
                            { "SettingName", propertyName },
                            { "SettingType", typeof(DateTime?).Name },
                            { "ErrorMessage", "Error getting existing datetime value" }
                        });

                    // Remove bad setting
                    Preferences.Remove(propertyName);
                }
            }

            // Return default value
            return defaultValue;
        }

        /// <summary>
        /// default(DateTime) equals DateTime.MinValue, so both null and MinValue take the removal
        /// branch. The getters also fall back to MinValue, so a removed key reads back as the value
        /// that was assigned.
        /// </summary>
        private void SetSetting(DateTime? value, [CallerMemberName] string propertyName = null)
        {
            DateTime defaultValue = default;

            // temp starts at MinValue, so an absent key or a failed read counts as holding
            // MinValue in the comparisons below.
            DateTime temp = defaultValue;

            // If value is being set to 'null', remove instead
            if (value == null || value == defaultValue)
            {
                // If setting exists
                if (Preferences.ContainsKey(propertyName))
                {
                    try
                    {
                        temp = Preferences.Get(propertyName, defaultValue);
                    }
                    catch (Exception ex)
                    {
                        // Track it
                        AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                        {
                            { "Method", nameof(SetSetting) },
                            { "SettingName", propertyName },
                            { "SettingType", typeof(DateTime?).Name },
                            { "ErrorMessage", "Error getting existing datetime value (value to set is null)" }
                        });

                        // Remove bad setting
                        Preferences.Remove(propertyName);
                    }

                    if (temp != defaultValue)
                    {
                        // Indicate property is changing
                        OnPropertyChanging(propertyName);

                        // Remove setting
                        Preferences.Remove(propertyName);

                        // Raise changed event
                        OnPropertyChanged(propertyName);
                    }
                }
            }
            else
            {
                if (Preferences.ContainsKey(propertyName))
                {
                    try
                    {
                        temp = Preferences.Get(propertyName, defaultValue);
                    }
                    catch (Exception ex)
                    {
                        // Track it
                        AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                        {
                            { "Method", nameof(SetSetting) },
                            { "SettingName", propertyName },
                            { "SettingType", typeof(DateTime?).Name },
                            { "ErrorMessage", "Error getting existing datetime value (value to set is not null)" }
                        });

                        // Remove bad setting
                        Preferences.Remove(propertyName);
                    }
                }

                // DateTime equality compares ticks only and ignores Kind. Re-assigning the same
                // instant with a different Kind is treated as unchanged, so it is neither written
                // nor announced.
                if (value != temp)
                {
                    // Indicate property is changing
                    OnPropertyChanging(propertyName);

                    // Save new value
                    Preferences.Set(propertyName, value.Value);

                    // Raise changed event
                    OnPropertyChanged(propertyName);
                }
            }
        }

        /// <summary>
        /// TimeSpans are stored as a long tick count and rebuilt with new TimeSpan(ticks). The
        /// fallback ticks passed to Preferences.Get come from defaultValue; for example, 5 seconds
        /// gives 50,000,000. A value that cannot be read as a long is tracked and deleted, and
        /// defaultValue is returned.
        /// </summary>
        private TimeSpan GetSetting(TimeSpan defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            // If setting already exists
            if (Preferences.ContainsKey(propertyName))
            {
                try
                {
                    // Timespan values are saved as its Ticks' integer representation
                    return new TimeSpan(Preferences.Get(propertyName, defaultValue.Ticks));
                }
                catch (Exception ex)
                {
                    // Track it
                    AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                    {
                        { "Method", nameof(GetSetting) },
                        { "SettingName", propertyName },
                        { "SettingType", typeof(TimeSpan?).Name },
                        { "ErrorMessage", "Error getting reading timespan value (value saved as long)" }
                    });

                    // Remove bad setting
                    Preferences.Remove(propertyName);
                }
            }

            // Return default value
            return defaultValue;
        }

        /// <summary>
        /// defaultValue here is the removal marker, not the getter's fallback. Callers may pass
        /// different defaults to each, as LocationMonitoringMinimumTime does with Zero and 5
        /// seconds.
        /// </summary>
        private void SetSetting(TimeSpan value, TimeSpan defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            // Timespan values are saved as its Ticks' integer representation
            TimeSpan temp = defaultValue;

            // If value is being set to 'default', remove instead
            if (value == defaultValue)
            {
                // If setting exists
                if (Preferences.ContainsKey(propertyName))
                {
                    try
                    {
                        temp = new TimeSpan(Preferences.Get(propertyName, defaultValue.Ticks));
                    }
                    catch (Exception ex)
                    {
                        // Track it
                        AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                        {
                            { "Method", nameof(SetSetting) },
                            { "SettingName", propertyName },
                            { "SettingType", typeof(TimeSpan?).Name },
                            { "ErrorMessage", "Error getting existing timespan value (value saved as long and existing value is null)" }
                        });

                        // Remove bad setting
                        Preferences.Remove(propertyName);
                    }

                    if (temp != defaultValue)
                    {
                        // Indicate property is changing
                        OnPropertyChanging(propertyName);

                        // Remove setting
                        Preferences.Remove(propertyName);

                        // Raise changed event
                        OnPropertyChanged(propertyName);
                    }
                }
            }
            else
            {
                if (Preferences.ContainsKey(propertyName))
                {
                    try
                    {
                        temp = new TimeSpan(Preferences.Get(propertyName, defaultValue.Ticks));
                    }
                    catch (Exception ex)
                    {
                        // Track it
                        AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                        {
                            { "Method", nameof(SetSetting) },
                            { "SettingName", propertyName },
                            { "SettingType", typeof(TimeSpan?).Name },
                            { "ErrorMessage", "Error getting existing timespan value (value saved as long and existing value is not null)" }
                        });

                        // Remove bad setting
                        Preferences.Remove(propertyName);
                    }
                }

                // The new value is compared with the stored value, or with defaultValue when the
                // key is absent, and Ticks are written only on a difference. For example,
                // assigning 10 seconds over a stored 5 seconds writes 100,000,000 and notifies.
                if (value != temp)
                {
                    // Indicate property is changing
                    OnPropertyChanging(propertyName);

                    // Save new value
                    Preferences.Set(propertyName, value.Ticks);

                    // Raise changed event
                    OnPropertyChanged(propertyName);
                }
            }
        }

        /// <summary>
        /// An absent key returns defaultValue. No catch surrounds the read, so any exception from
        /// Preferences.Get propagates to the getter's caller.
        /// </summary>
        private double GetSetting(double defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            // If setting does not exist, return default value
            if (!Preferences.ContainsKey(propertyName))
            {
                return defaultValue;
            }

            return Preferences.Get(propertyName, defaultValue);
        }

        /// <summary>
        /// Same rule as the other setters: remove on default, write on difference. double
        /// comparison is exact, so 25 and 25.0000001 differ and the second value is written.
        /// </summary>
        private void SetSetting(double value, double defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            double temp = defaultValue;

            // If value is being set to 'default', remove instead
            if (value == defaultValue)
            {
                // If setting exists
                if (Preferences.ContainsKey(propertyName))
                {
                    temp = Preferences.Get(propertyName, defaultValue);

                    if (temp != defaultValue)
                    {
                        // Indicate property is changing
                        OnPropertyChanging(propertyName);

                        // Remove setting
                        Preferences.Remove(propertyName);

                        // Raise changed event
                        OnPropertyChanged(propertyName);
                    }
                }
            }
            else
            {
                if (Preferences.ContainsKey(propertyName))
                {
                    temp = Preferences.Get(propertyName, defaultValue);
                }

                if (value != temp)
                {
                    // Indicate property is changing
                    OnPropertyChanging(propertyName);

                    // Save new value
                    Preferences.Set(propertyName, value);

                    // Raise changed event
                    OnPropertyChanged(propertyName);
                }
            }
        }

        /// <summary>
        /// An absent key returns defaultValue, as with the double overload. Here, too, no catch
        /// surrounds the read.
        /// </summary>
        private int GetSetting(int defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            // If setting does not exist, return default value
            if (!Preferences.ContainsKey(propertyName))
            {
                return defaultValue;
            }

            return Preferences.Get(propertyName, defaultValue);
        }

        /// <summary>
        /// Same rules as the double overload. With the implicit default of 0, assigning 0 deletes
        /// the key.
        /// </summary>
        private void SetSetting(int value, int defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            // temp is a double, so the stored int widens to double and value is compared as a
            // double. Every int fits a double exactly, so the equality results match an int
            // comparison.
            double temp = defaultValue;

            // If value is being set to 'default', remove instead
            if (value == defaultValue)
            {
                // If setting exists
                if (Preferences.ContainsKey(propertyName))
                {
                    temp = Preferences.Get(propertyName, defaultValue);

                    if (temp != defaultValue)
                    {
                        // Indicate property is changing
                        OnPropertyChanging(propertyName);

                        // Remove setting
                        Preferences.Remove(propertyName);

                        // Raise changed event
                        OnPropertyChanged(propertyName);
                    }
                }
            }
            else
            {
                if (Preferences.ContainsKey(propertyName))
                {
                    temp = Preferences.Get(propertyName, defaultValue);
                }

                if (value != temp)
                {
                    // Indicate property is changing
                    OnPropertyChanging(propertyName);

                    // Save new value
                    Preferences.Set(propertyName, value);

                    // Raise changed event
                    OnPropertyChanged(propertyName);
                }
            }
        }

        /// <summary>
        /// Only DeviceToken uses this overload. Removal is triggered by equality with defaultValue
        /// using string ==, which compares contents, so "" matches string.Empty. null differs from
        /// string.Empty and is passed to Preferences.Set instead.
        /// </summary>
        private void SetSetting(string value, string defaultValue = default, [CallerMemberName] string propertyName = null)
        {
            string temp = default;

            // If value is being set to 'null', remove instead
            if (value == defaultValue)
            {
                // If setting exists
                if (Preferences.ContainsKey(propertyName))
                {
                    temp = Preferences.Get(propertyName, defaultValue);

                    if (temp != defaultValue)
                    {
                        // Indicate property is changing
                        OnPropertyChanging(propertyName);

                        // Remove setting
                        Preferences.Remove(propertyName);

                        // Raise changed event
                        OnPropertyChanged(propertyName);
                    }
                }
            }
            else
            {
                if (Preferences.ContainsKey(propertyName))
                {
                    temp = Preferences.Get(propertyName, defaultValue);
                }

                // temp is null when the key is absent, so any non-null string that differs from
                // the default is written and announced.
                if (value != temp)
                {
                    // Indicate property is changing
                    OnPropertyChanging(propertyName);

                    // Save new value
                    Preferences.Set(propertyName, value);

                    // Raise changed event
                    OnPropertyChanged(propertyName);
                }
            }
        }

        /// <summary>
        /// Sets the value of a setting that is serializable from/to JSON
        /// </summary>
        /// <typeparam name="T">Type of the setting</typeparam>
        /// <param name="value">Value of the setting</param>
        /// <param name="settingName">Name of the setting</param>
        /// <returns>Whether the property changed for this setting</returns>
        private bool SetJsonProperty<T>(T value, [CallerMemberName] string settingName = null)
            where T : class
        {
            // Read current value
            string previous = Preferences.Get(settingName, null);

            // Serialize and set current value as JSON
            string current = SetToJson(value, settingName);

            // Raise property  changed (if needed)
            return SetProperty(ref previous, current, settingName);
        }

        /// <summary>
        /// Reads the value of a setting that is assumed to be a deserialized JSON value
        /// </summary>
        /// <typeparam name="T">Type of the setting</typeparam>
        /// <param name="settingName">Name of the setting</param>
        /// <returns>Value of the setting from the setting store or <c>null</c> if not found</returns>
        private T GetFromJson<T>([CallerMemberName] string settingName = null)
            where T : class
        {
            // Ensure setting name is correct
            if (settingName == null)
            {
                // CallerMemberName normally supplies the calling property's name. This check stops
                // an explicit null from being used as a Preferences key.
                throw new ArgumentNullException(nameof(settingName));
            }

            // Stays null if deserialization throws, so the getter returns null after the bad entry
            // is deleted below.
            T returnValue = default;

            try
            {
                // Read current value
                string existing = Preferences.Get(settingName, null);

                // Null, empty or whitespace-only text, such as the null written by SetToJson for a
                // null value, reads as a null object and is never passed to the deserializer.
                if (string.IsNullOrWhiteSpace(existing))
                {
                    // Return null value
                    return default;
                }

                // Deserialize
                returnValue = JsonConvert.DeserializeObject<T>(existing, _serializerSettings);
            }
            catch (Exception ex)
            {
                // Break into the debugger if attached
                if (Debugger.IsAttached)
                {
                    // Pauses an attached debugger while the unreadable entry is still in the
                    // store.
                    Debugger.Break();
                }

                // Remove bad setting
                Preferences.Remove(settingName);

                // Track error
                AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    { "Method", nameof(GetFromJson) },
                    { "SettingName", settingName },
                    { "SettingType", typeof(T).Name },
                    { "ErrorMessage", "Error deserializing JSON value" }
                });
            }

            // Errors that SettingSerializationError marks as handled do not reach the catch above.
            // In that case returnValue may be an object with its failing members skipped, rather
            // than null.
            return returnValue;
        }

        /// <summary>
        /// Serializes and stores a value to settings as a JSON
        /// </summary>
        /// <typeparam name="T">Type of the setting</typeparam>
        /// <param name="value">Value of the setting</param>
        /// <param name="settingName">Name of the setting</param>
        /// <returns>String representation of the setting's value after serialization</returns>
        private string SetToJson<T>(T value, [CallerMemberName] string settingName = null)
            where T : class
        {
            // Ensure setting name is correct
            if (settingName == null)
            {
                // Same guard as GetFromJson: the name becomes the Preferences key, so it must not
                // be null.
                throw new ArgumentNullException(nameof(settingName));
            }

            // This null is what gets stored when value is null or serialization fails.
            string current = null;

            // Serialize
            if (value != null)
            {
                try
                {
                    // Uses the same serializer settings as GetFromJson, so a round trip keeps each
                    // DateTime's Kind and writes null members explicitly.
                    current = JsonConvert.SerializeObject(value, _serializerSettings);
                }
                catch (Exception ex)
                {
                    // Break into the debugger if attached
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }

                    // Remove bad setting
                    Preferences.Remove(settingName);

                    // Track error
                    AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                    {
                        { "Method", nameof(SetToJson) },
                        { "SettingName", settingName },
                        { "SettingType", typeof(T).Name },
                        { "ErrorMessage", "Error serializing JSON value" }
                    });
                }
            }

            // The write runs even after a failed serialization, storing null where the deleted
            // entry was. Failures of the write itself are tracked and not rethrown.
            try
            {
                // Save new value
                Preferences.Set(settingName, current);
            }
            catch (Exception ex)
            {
                // Track error
                AppCenter.Crashes.Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string>
                {
                    { "Method", nameof(SetToJson) },
                    { "SettingName", settingName },
                    { "SettingType", typeof(T).Name },
                    { "ErrorMessage", "Error setting JSON value" }
                });
            }

            // SetJsonProperty compares this text with the previously stored text to decide whether
            // the setting changed.
            return current;
        }

        #endregion
    }
}
