// Replacement for Microsoft.AppCenter.Crashes: tracked errors are kept in memory and written to the device log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>
    /// Error tracking. Nothing is sent; every tracked error is kept in <see cref="TrackedErrors"/>.
    /// </summary>
    public static class Crashes
    {
        static readonly List<TrackedError> Errors = new List<TrackedError>();

        /// <summary>
        /// Asked before crash reports are sent; <c>false</c> sends without asking the user.
        /// </summary>
        public static Func<bool> ShouldAwaitUserConfirmation { get; set; }

        /// <summary>
        /// Asked for each crash report whether it should be processed.
        /// </summary>
        public static Func<ErrorReport, bool> ShouldProcessErrorReport { get; set; }

        /// <summary>
        /// Raised when a crash report could not be sent.
        /// </summary>
        public static event EventHandler<FailedToSendErrorReportEventArgs> FailedToSendErrorReport;

        /// <summary>
        /// The errors tracked so far, oldest first (a copy).
        /// </summary>
        public static IReadOnlyList<TrackedError> TrackedErrors
        {
            get
            {
                lock (Errors)
                    return Errors.ToArray();
            }
        }

        /// <summary>
        /// Keeps the error with its properties and attachments and writes it to the device log.
        /// </summary>
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null, params ErrorAttachmentLog[] attachments)
        {
            if (exception == null)
            {
                AppCenterLog.Write("error not tracked: the exception is null");
                return;
            }

            var error = new TrackedError(exception, properties, attachments);
            lock (Errors)
                Errors.Add(error);

            var text = new StringBuilder($"error {exception.GetType().Name}: {exception.Message}");
            if (error.Properties.Count > 0)
                text.Append(" {").Append(string.Join("; ", error.Properties.Select(p => p.Key + "=" + p.Value))).Append('}');
            foreach (var attachment in error.Attachments)
                text.Append(" +").Append(attachment.FileName);
            AppCenterLog.Write(text.ToString());
        }
    }

    /// <summary>
    /// One tracked error as <see cref="Crashes.TrackError"/> received it.
    /// </summary>
    public sealed class TrackedError
    {
        internal TrackedError(Exception exception, IDictionary<string, string> properties, ErrorAttachmentLog[] attachments)
        {
            Exception = exception;
            Properties = new Dictionary<string, string>(properties ?? new Dictionary<string, string>());
            Attachments = (attachments ?? new ErrorAttachmentLog[0]).Where(a => a != null).ToArray();
            UserId = AppCenter.UserId;
            Time = DateTimeOffset.Now;
        }

        public Exception Exception { get; }

        public IReadOnlyDictionary<string, string> Properties { get; }

        public IReadOnlyList<ErrorAttachmentLog> Attachments { get; }

        public string UserId { get; }

        public DateTimeOffset Time { get; }
    }

    /// <summary>
    /// A file attached to a tracked error.
    /// </summary>
    public sealed class ErrorAttachmentLog
    {
        public string FileName { get; private set; }

        public string ContentType { get; private set; }

        public byte[] Data { get; private set; }

        /// <summary>
        /// A UTF-8 text attachment; a null text gives an empty file.
        /// </summary>
        public static ErrorAttachmentLog AttachmentWithText(string text, string fileName)
        {
            return new ErrorAttachmentLog { FileName = fileName, ContentType = "text/plain", Data = Encoding.UTF8.GetBytes(text ?? string.Empty) };
        }
    }

    /// <summary>
    /// A crash report.
    /// </summary>
    public class ErrorReport
    {
        public string StackTrace { get; set; }

        public AndroidErrorDetails AndroidDetails { get; set; }
    }

    /// <summary>
    /// The Android part of a crash report.
    /// </summary>
    public class AndroidErrorDetails
    {
        public string ThreadName { get; set; }
    }

    /// <summary>
    /// Arguments of <see cref="Crashes.FailedToSendErrorReport"/>.
    /// </summary>
    public class FailedToSendErrorReportEventArgs : EventArgs
    {
        public ErrorReport Report { get; set; }

        public object Exception { get; set; }
    }
}
