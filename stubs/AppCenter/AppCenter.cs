// Replacement for Microsoft.AppCenter (the App Center SDK core): start, log level, user id and the SDK log.
using System;
using System.Linq;

namespace Microsoft.AppCenter
{
    /// <summary>
    /// Log levels of the SDK log, lowest first.
    /// </summary>
    public enum LogLevel
    {
        Verbose = 2,
        Debug = 3,
        Info = 4,
        Warn = 5,
        Error = 6,
        Assert = 7,
        None = 99
    }

    /// <summary>
    /// The SDK entry point: nothing is sent anywhere, the services keep what they track.
    /// </summary>
    public static class AppCenter
    {
        /// <summary>
        /// <c>true</c> once <see cref="Start"/> has run.
        /// </summary>
        public static bool Configured { get; private set; }

        /// <summary>
        /// Messages below this level are left out of the SDK log.
        /// </summary>
        public static LogLevel LogLevel { get; set; } = LogLevel.Warn;

        /// <summary>
        /// The user id attached to tracked errors and events (the last one set).
        /// </summary>
        internal static string UserId { get; private set; }

        /// <summary>
        /// Marks the SDK configured and logs which services were started.
        /// </summary>
        public static void Start(string appSecret, params Type[] services)
        {
            if (string.IsNullOrWhiteSpace(appSecret))
                throw new ArgumentException("An app secret is required.", nameof(appSecret));

            Configured = true;
            AppCenterLog.Info("AppCenter", "Started: " + string.Join(", ", (services ?? Type.EmptyTypes).Select(s => s.Name)));
        }

        public static void SetUserId(string userId)
        {
            UserId = string.IsNullOrEmpty(userId) ? null : userId;
            AppCenterLog.Debug("AppCenter", "User id: " + (UserId ?? "<none>"));
        }

        public static void SetCountryCode(string countryCode)
        {
            AppCenterLog.Debug("AppCenter", "Country code: " + countryCode);
        }
    }

    /// <summary>
    /// The SDK log, written as one line per message on the console's error stream (the device log).
    /// </summary>
    public static class AppCenterLog
    {
        public static void Debug(string tag, string message) => Log(LogLevel.Debug, tag, message);

        public static void Info(string tag, string message) => Log(LogLevel.Info, tag, message);

        static void Log(LogLevel level, string tag, string message)
        {
            if (level >= AppCenter.LogLevel)
                Write($"{level} {tag}: {message}");
        }

        /// <summary>
        /// Writes one line whatever the log level (tracked errors and events).
        /// </summary>
        internal static void Write(string line)
        {
            Console.Error.WriteLine("[appcenter] " + line.Replace('\r', ' ').Replace('\n', ' '));
        }
    }
}
