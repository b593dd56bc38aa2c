/*
 * Posts and cancels local notifications on one app channel, and creates or deletes that channel on
 * Android O and later. Each posted notification opens MainActivity when tapped and dismisses
 * itself. Every public call fetches a NotificationManager from the current activity and disposes
 * it in a finally block. Exceptions are reported to App Center Crashes with context properties
 * instead of being thrown, and the bool methods then return false. Ids below 1000 are posted as
 * 1000, so callers must cancel those notifications with 1000.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Util;

using Xamarin.Essentials;

using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

using NotificationCompat = AndroidX.Core.App.NotificationCompat;
using V4Content = AndroidX.Core.Content;

using TalveNex.TimeManagerApp.Shared.Interfaces;

namespace TalveNex.TimeManagerApp.Droid.PlatformSpecific
{
    [Android.Runtime.Preserve(AllMembers = true)]
    public class LocalNotificationService : ILocalNotificationService
    {
        /// <summary>
        /// Log tag used by the channel setup and teardown messages.
        /// </summary>
        const string TAG = "Push Platform service";
        /// <summary>
        /// The same id names the channel and is passed to every builder. InitializeNotifications
        /// must run first on API 26 and later, so that the channel exists when notifications are
        /// posted to it.
        /// </summary>
        internal static readonly string CHANNEL_ID = "TalveNex-TimeManager";

        public LocalNotificationService() { }

        public void InitializeNotifications()
        {
            CreateNotificationChannel();
        }

        public void UninitializeNotifications()
        {
            RemoveNotificationChannel();
        }

        /// <summary>
        /// Returns true only when a notification was posted. It returns false when a notification
        /// with the posted id is already active, or when anything throws. A timeOutMs of zero or
        /// less means no timeout.
        /// </summary>
        public bool CreateNotification(int notificationId, string title, string message, long timeOutMs = 0)
        {
            NotificationCompat.Builder builder = null;
            NotificationManager manager = null;

            try
            {
                manager = NotificationManager.FromContext(Platform.CurrentActivity);
                // The duplicate check uses the id as it will be posted, so an id below 1000 is
                // checked as 1000.
                if (manager.GetActiveNotifications().Any(notification => notification.Id == Math.Max(notificationId, 1000)))
                {
                    // Notification already exist
                    return false;
                }

                var resultIntent = new Intent(Platform.CurrentActivity, typeof(MainActivity));
                // ClearTop makes a tap reuse a running MainActivity by clearing the activities
                // stacked above it.
                resultIntent.AddFlags(ActivityFlags.ClearTop);
                // OneShot lets the intent fire once. Immutable stops the receiver from changing
                // it. Every notification uses request code 0 with the same target.
                var resultPendingIntent = PendingIntent.GetActivity(Platform.CurrentActivity, 0, resultIntent, PendingIntentFlags.OneShot | PendingIntentFlags.Immutable);

                builder = new NotificationCompat.Builder(Platform.CurrentActivity, CHANNEL_ID);

                // Reserve 1000 range of ids
                if (notificationId < 1000)
                {
                    // Any id under 1000 becomes 1000, so ids 5 and 7 both post as 1000 and the
                    // duplicate check above refuses the second.
                    notificationId = 1000;
                }

                int largeIconDrawableId = Resource.Drawable.icon72;
                builder.SetContentTitle(title)
                       .SetContentText(message)
                       .SetContentIntent(resultPendingIntent)
                       .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
                       .SetAutoCancel(true);

                // A positive value makes the system cancel the notification after that many
                // milliseconds.
                if (timeOutMs > 0)
                {
                    builder.SetTimeoutAfter(timeOutMs);
                }

                // Android needs this for the notification to be dispayed, else it will crash (128x128 i believe)
                builder.SetSmallIcon(Resource.Drawable.iconnotif);

                builder.SetLargeIcon(BitmapFactory.DecodeResource(Platform.CurrentActivity.Resources, largeIconDrawableId));

                // Posted under the possibly remapped id. CancelNotification compares ids exactly,
                // so a notification asked for as 5 must be cancelled as 1000.
                manager.Notify(notificationId, builder.Build());
                return true;
            }
            catch (Exception ex)
            {
                var errorProperties = new Dictionary<string, string>();
                errorProperties.Add("Platform", "Android");
                errorProperties.Add("ErrorMessage", "Error creating notification!");
                // If the exception happens after the remap, the logged id is the remapped one, for
                // example 1000 rather than 5.
                errorProperties.Add("NotificationId", notificationId.ToString());
                errorProperties.Add("MessageTitle", title ?? string.Empty);
                errorProperties.Add("MessageBody", message ?? string.Empty);

                Crashes.TrackError(ex, errorProperties);
            }
            finally
            {
                // Runs on every path, including the early return for a duplicate id, so the Java
                // wrappers are always released.
                builder?.Dispose();
                manager?.Dispose();
            }

            return false;
        }

        public bool CancelNotification(int notificationId)
        {
            NotificationManager manager = null;

            try
            {
                manager = NotificationManager.FromContext(Platform.CurrentActivity);
                // No remapping is done here, unlike in CreateNotification.
                if (manager.GetActiveNotifications().Any(notification => notification.Id == notificationId))
                {
                    // Notification already exist
                    manager.Cancel(notificationId);
                    // Returns false when no active notification has exactly this id, and also
                    // after an exception.
                    return true;
                }
            }
            catch (Exception ex)
            {
                var errorProperties = new Dictionary<string, string>();
                errorProperties.Add("Platform", "Android");
                errorProperties.Add("ErrorMessage", "Error cancelling notification!");
                errorProperties.Add("NotificationId", notificationId.ToString());

                Crashes.TrackError(ex, errorProperties);
            }
            finally
            {
                manager?.Dispose();
            }

            return false;
        }

        public void CancelAllNotifications()
        {
            NotificationManager manager = null;

            try
            {
                manager = NotificationManager.FromContext(Platform.CurrentActivity);
                // Cancels every notification this app has posted, whatever its id.
                manager.CancelAll();
            }
            catch (Exception ex)
            {
                var errorProperties = new Dictionary<string, string>();
                errorProperties.Add("Platform", "Android");
                errorProperties.Add("ErrorMessage", "Error cancelling all notifications!");

                Crashes.TrackError(ex, errorProperties);
            }
            finally
            {
                manager?.Dispose();
            }
        }

        private void CreateNotificationChannel()
        {
            // Notification channels exist only from API 26 (O), so older versions skip setup
            // entirely.
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                return;
            }

            var notifChannelName = "Check-in notifications";
            var notifChannelDescription = "";
            var channel = new NotificationChannel(CHANNEL_ID, notifChannelName, NotificationImportance.Default)
            {
                Description = notifChannelDescription
            };
            // Fetched before the try block; if the service is not a NotificationManager, the cast
            // gives null, which is handled below.
            var FCMNotificationManager = (NotificationManager)Platform.CurrentActivity.GetSystemService(Context.NotificationService);

            try
            {
                if (FCMNotificationManager != null)
                {
                    // The channel is created only when missing, so repeated
                    // InitializeNotifications calls leave the existing one as it is.
                    if (FCMNotificationManager.GetNotificationChannel(CHANNEL_ID) == null)
                    {
                        FCMNotificationManager.CreateNotificationChannel(channel);
                    }
                    else
                    {
                        // If the notification channel is already set up for your channel's package, do nothing
                        Log.Info(TAG, "CreateNotificationChannel: Notification channel: '" + CHANNEL_ID + "', already created...");
                    }
                }
                else
                {
                    Log.Warn(TAG, "CreateNotificationChannel: Notification service is unavailable!");
                }
            }
            finally
            {
                FCMNotificationManager?.Dispose();
            }
        }

        private void RemoveNotificationChannel()
        {
            // Matches the guard in CreateNotificationChannel, because there is no channel to
            // remove before API 26.
            if (Build.VERSION.SdkInt < BuildVersionCodes.O)
            {
                return;
            }

            var FCMNotificationManager = (NotificationManager)Platform.CurrentActivity.GetSystemService(Context.NotificationService);

            try
            {
                if (FCMNotificationManager != null)
                {
                    if (FCMNotificationManager.GetNotificationChannel(CHANNEL_ID) != null)
                    {
                        // Deleting the channel also stops notifications posted to it from showing
                        // until the channel is created again.
                        FCMNotificationManager.DeleteNotificationChannel(CHANNEL_ID);
                    }
                    else
                    {
                        Log.Info(TAG, "RemoveNotificationChannel: Notification channel: '" + CHANNEL_ID + "', doesn't exist...");
                    }
                }
                else
                {
                    Log.Warn(TAG, "RemoveNotificationChannel: Notification service is unavailable!");
                }
            }
            finally
            {
                FCMNotificationManager?.Dispose();
            }
        }
    }
}
