// Replacement for Microsoft.AppCenter.Analytics: tracked events are kept in memory and written to the device log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>
    /// Event tracking. Nothing is sent; every tracked event is kept in <see cref="TrackedEvents"/>.
    /// </summary>
    public static class Analytics
    {
        static readonly List<TrackedEvent> Events = new List<TrackedEvent>();

        /// <summary>
        /// The events tracked so far, oldest first (a copy).
        /// </summary>
        public static IReadOnlyList<TrackedEvent> TrackedEvents
        {
            get
            {
                lock (Events)
                    return Events.ToArray();
            }
        }

        /// <summary>
        /// Keeps the event with its properties and writes it to the device log.
        /// </summary>
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                AppCenterLog.Write("event not tracked: the name is empty");
                return;
            }

            var trackedEvent = new TrackedEvent(name, properties);
            lock (Events)
                Events.Add(trackedEvent);

            var text = "event " + name;
            if (trackedEvent.Properties.Count > 0)
                text += " {" + string.Join("; ", trackedEvent.Properties.Select(p => p.Key + "=" + p.Value)) + "}";
            AppCenterLog.Write(text);
        }
    }

    /// <summary>
    /// One tracked event as <see cref="Analytics.TrackEvent"/> received it.
    /// </summary>
    public sealed class TrackedEvent
    {
        internal TrackedEvent(string name, IDictionary<string, string> properties)
        {
            Name = name;
            Properties = new Dictionary<string, string>(properties ?? new Dictionary<string, string>());
            UserId = AppCenter.UserId;
            Time = DateTimeOffset.Now;
        }

        public string Name { get; }

        public IReadOnlyDictionary<string, string> Properties { get; }

        public string UserId { get; }

        public DateTimeOffset Time { get; }
    }
}
