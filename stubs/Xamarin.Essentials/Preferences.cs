// Plain stand-in for Xamarin.Essentials Preferences, SecureStorage and VersionTracking: JSON files under the app's data folder.
using System;
using System.Text.Json.Nodes;

namespace Xamarin.Essentials
{
    /// <summary>
    /// The app's preferences. Each value keeps its type; reading it as another type throws
    /// <see cref="InvalidCastException"/>, as the device's preferences do.
    /// </summary>
    public static class Preferences
    {
        static readonly JsonFileStore Store = new JsonFileStore("preferences.json");

        public static bool ContainsKey(string key) => Store.ContainsKey(key);

        public static void Remove(string key) => Store.Remove(key);

        public static void Clear() => Store.Clear();

        public static string Get(string key, string defaultValue) => Get(key, defaultValue, "string");

        public static bool Get(string key, bool defaultValue) => Get(key, defaultValue, "bool");

        public static int Get(string key, int defaultValue) => Get(key, defaultValue, "int");

        public static long Get(string key, long defaultValue) => Get(key, defaultValue, "long");

        public static double Get(string key, double defaultValue) => Get(key, defaultValue, "double");

        public static DateTime Get(string key, DateTime defaultValue) => DateTime.FromBinary(Get(key, defaultValue.ToBinary(), "datetime"));

        /// <summary>
        /// Stores <paramref name="value"/>; a null value removes the key.
        /// </summary>
        public static void Set(string key, string value)
        {
            if (value == null)
                Remove(key);
            else
                Set(key, value, "string");
        }

        public static void Set(string key, bool value) => Set(key, value, "bool");

        public static void Set(string key, int value) => Set(key, value, "int");

        public static void Set(string key, long value) => Set(key, value, "long");

        public static void Set(string key, double value) => Set(key, value, "double");

        public static void Set(string key, DateTime value) => Set(key, value.ToBinary(), "datetime");

        static T Get<T>(string key, T defaultValue, string type)
        {
            var entry = Store.Get(key);
            if (entry == null)
                return defaultValue;
            if ((string)entry["type"] != type)
                throw new InvalidCastException($"Preference '{key}' holds a {(string)entry["type"]}, not a {type}.");
            return entry["value"].GetValue<T>();
        }

        static void Set<T>(string key, T value, string type)
        {
            Store.Set(key, new JsonObject { ["type"] = type, ["value"] = JsonValue.Create(value) });
        }
    }

    /// <summary>
    /// Plain stand-in for Xamarin.Essentials.SecureStorage: the device's secure store (securestorage.json).
    /// </summary>
    public static class SecureStorage
    {
        static readonly JsonFileStore Store = new JsonFileStore("securestorage.json");

        /// <summary>
        /// Removes the value stored under <paramref name="key"/>; <c>true</c> when there was one.
        /// </summary>
        public static bool Remove(string key) => Store.Remove(key);
    }

    /// <summary>
    /// Plain stand-in for Xamarin.Essentials.VersionTracking: the versions the app has run as (versiontracking.json).
    /// </summary>
    public static class VersionTracking
    {
        static readonly JsonFileStore Store = new JsonFileStore("versiontracking.json");

        /// <summary>
        /// Adds the running version (the entry assembly's, as the installed package's) to the history.
        /// </summary>
        public static void Track()
        {
            var version = System.Reflection.Assembly.GetEntryAssembly()?.GetName().Version?.ToString() ?? "1.0";
            var versions = Store.Get("versions") as JsonArray ?? new JsonArray();
            foreach (var known in versions)
            {
                if ((string)known == version)
                    return;
            }

            versions.Add(version);
            Store.Set("versions", versions);
        }
    }
}
