namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
    /// <summary>
    /// <para>
    /// Defines interface for platform-specific local notification
    /// services. 
    /// </para>
    /// <para>
    /// Shared code should not be able to call method other than 
    /// CancelNotification.
    /// </para>
    /// </summary>
    public interface ILocalNotificationService
    {
        /// <summary>
        /// Initializes notifications on iOS.
        /// </summary>
        void InitializeNotifications();

        /// <summary>
        /// Unregisters notifications on iOS.
        /// </summary>
        void UninitializeNotifications();

        /// <summary>
        /// Creates and schedules a notification. 
        /// </summary>
        /// <param name="notificationId">
        /// A unique ID. Reusing an existing id replaces the previous
        /// notification.
        /// </param>
        /// <param name="title">Notification title.</param>
        /// <param name="message">Notification message.</param>
        /// <param name="timeOutMs">
        /// Time in milliseconds to show the notification. 
        /// </param>
        /// <returns>True if successful, false if not.</returns>
        bool CreateNotification(int notificationId,
            string title, string message, 
            long timeOutMs = 0);

        /// <summary>
        /// Cancels a notification with the supplied id.
        /// </summary>
        /// <param name="notificationId">
        /// Unique id of the notification.
        /// </param>
        /// <returns>True if successful, false if not.</returns>
        bool CancelNotification(int notificationId);

        /// <summary>
        /// Cancels all current notifications.
        /// </summary>
        void CancelAllNotifications();
    }
}
