// Plain stand-in for Android notifications (android.app.NotificationManager, NotificationChannel,
// Notification, StatusBarNotification and AndroidX NotificationCompat.Builder): a posted notification is
// printed as `[notification <id>] <title>: <text>` and kept until cancelled (or its timeout runs out),
// which prints `[notification <id> cancelled]`.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Service.Notification;

namespace Android.App
{
    /// <summary>
    /// Stand-in for android.app.NotificationManager; all instances share the phone's notifications.
    /// </summary>
    public partial class NotificationManager : Java.Lang.Object
    {
        private static readonly object Gate = new object();
        private static readonly Dictionary<int, StatusBarNotification> Active = new Dictionary<int, StatusBarNotification>();
        private static readonly Dictionary<string, NotificationChannel> Channels = new Dictionary<string, NotificationChannel>();

        /// <summary>
        /// The context is ignored: each call makes a new instance, and all of them share the static
        /// notifications and channels. Android instead returns the context's notification system
        /// service.
        /// </summary>
        public static NotificationManager FromContext(Context context) => new NotificationManager();

        /// <summary>
        /// The notifications shown now, oldest first (what the phone's shade shows).
        /// </summary>
        public static IReadOnlyList<StatusBarNotification> Shown
        {
            get
            {
                lock (Gate)
                {
                    return Active.Values.OrderBy(n => n.PostTime).ToArray();
                }
            }
        }

        public StatusBarNotification[] GetActiveNotifications() => Shown.ToArray();

        /// <summary>
        /// Shows (or replaces) notification <paramref name="id"/>.
        /// </summary>
        public void Notify(int id, Notification notification)
        {
            var posted = new StatusBarNotification(id, notification);
            lock (Gate)
            {
                // Unlike Android 8 and later, which does not show a notification posted to a
                // channel that was never created, this stub shows and prints it whatever its
                // ChannelId is.
                Active[id] = posted;
                Console.Out.WriteLine($"[notification {id}] {notification.ContentTitle}: {notification.ContentText}");
            }

            if (notification.TimeoutAfter > 0)
            {
                Timer timer = null;
                timer = new Timer(_ =>
                {
                    timer.Dispose();
                    Remove(id, posted);
                }, null, notification.TimeoutAfter, Timeout.Infinite);
            }
        }

        public void Cancel(int id) => Remove(id, null);

        public void CancelAll()
        {
            foreach (var notification in Shown)
            {
                Remove(notification.Id, null);
            }
        }

        /// <summary>
        /// Removes notification <paramref name="id"/> (only if it is still <paramref name="posted"/>, when given).
        /// </summary>
        private static void Remove(int id, StatusBarNotification posted)
        {
            lock (Gate)
            {
                if (Active.TryGetValue(id, out var current) && (posted == null || current == posted))
                {
                    Active.Remove(id);
                    Console.Out.WriteLine($"[notification {id} cancelled]");
                }
            }
        }

        public NotificationChannel GetNotificationChannel(string channelId)
        {
            lock (Gate)
            {
                return Channels.TryGetValue(channelId, out var channel) ? channel : null;
            }
        }

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (Gate)
            {
                // This stub replaces an existing channel with the same ID whole. Android keeps the
                // existing channel and only updates its name and description.
                Channels[channel.Id] = channel;
            }
        }

        public void DeleteNotificationChannel(string channelId)
        {
            lock (Gate)
            {
                Channels.Remove(channelId);
            }
        }
    }

    /// <summary>
    /// Stand-in for android.app.NotificationChannel.
    /// </summary>
    public partial class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }

        public string Name { get; }

        public NotificationImportance Importance { get; }

        public string Description { get; set; }
    }

    public enum NotificationImportance
    {
        Default = 3,
    }

    /// <summary>
    /// Stand-in for android.app.Notification: what the builder set.
    /// </summary>
    public partial class Notification : Java.Lang.Object
    {
        public string ChannelId { get; internal set; }

        public string ContentTitle { get; internal set; }

        public string ContentText { get; internal set; }

        public PendingIntent ContentIntent { get; internal set; }

        public Android.Net.Uri Sound { get; internal set; }

        public bool AutoCancel { get; internal set; }

        public long TimeoutAfter { get; internal set; }

        public int SmallIcon { get; internal set; }

        public Android.Graphics.Bitmap LargeIcon { get; internal set; }
    }
}

namespace Android.Service.Notification
{
    /// <summary>
    /// Stand-in for android.service.notification.StatusBarNotification: a shown notification.
    /// </summary>
    public partial class StatusBarNotification : Java.Lang.Object
    {
        internal StatusBarNotification(int id, Android.App.Notification notification)
        {
            Id = id;
            Notification = notification;
            PostTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        public int Id { get; }

        public Android.App.Notification Notification { get; }

        public long PostTime { get; }
    }
}

namespace AndroidX.Core.App
{
    /// <summary>
    /// Stand-in for androidx.core.app.NotificationCompat.
    /// </summary>
    public partial class NotificationCompat : Java.Lang.Object
    {
        /// <summary>
        /// Stand-in for NotificationCompat.Builder: collects what <see cref="Build"/> puts in the notification.
        /// </summary>
        public partial class Builder : Java.Lang.Object
        {
            private readonly Android.App.Notification notification = new Android.App.Notification();

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetContentTitle(string title) => Set(() => notification.ContentTitle = title);

            public Builder SetContentText(string text) => Set(() => notification.ContentText = text);

            public Builder SetContentIntent(Android.App.PendingIntent intent) => Set(() => notification.ContentIntent = intent);

            public Builder SetSound(Android.Net.Uri sound) => Set(() => notification.Sound = sound);

            public Builder SetAutoCancel(bool autoCancel) => Set(() => notification.AutoCancel = autoCancel);

            public Builder SetTimeoutAfter(long durationMs) => Set(() => notification.TimeoutAfter = durationMs);

            public Builder SetSmallIcon(int icon) => Set(() => notification.SmallIcon = icon);

            public Builder SetLargeIcon(Android.Graphics.Bitmap icon) => Set(() => notification.LargeIcon = icon);

            /// <summary>
            /// Each Build returns the same notification this builder fills, so setters called after
            /// Build also change notifications already built. NotificationCompat.Builder makes a
            /// new Notification on each build.
            /// </summary>
            public Android.App.Notification Build() => notification;

            private Builder Set(Action set)
            {
                set();
                return this;
            }
        }
    }
}

namespace AndroidX.Core.Content
{
    /// <summary>
    /// Stand-in for androidx.core.content.ContextCompat (the namespace is imported by the Android project).
    /// </summary>
    public partial class ContextCompat : Java.Lang.Object
    {
    }
}
