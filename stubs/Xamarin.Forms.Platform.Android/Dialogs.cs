// Plain stand-in for the Xamarin.Forms Android platform's alert and action sheet dialogs: each one is printed
// as one `[alert] ...` line and stays pending until the user answers it (the console's `answer <button>`).
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The dialogs the app shows with <see cref="Page.DisplayAlert(string, string, string)"/> and
    /// <see cref="Page.DisplayActionSheet(string, string, string, string[])"/>.
    /// </summary>
    public static class Dialogs
    {
        private static readonly object Subscriber = new object();
        private static readonly List<PendingDialog> PendingDialogs = new List<PendingDialog>();
        private static bool _attached;

        /// <summary>
        /// The lines of the dialogs on the screen, oldest first.
        /// </summary>
        public static IReadOnlyList<string> Pending
        {
            get
            {
                lock (PendingDialogs)
                    return PendingDialogs.Select(dialog => dialog.Line).ToList();
            }
        }

        /// <summary>
        /// Presses a button of the newest dialog that has it (case-insensitive); false when no dialog has it.
        /// </summary>
        public static bool Answer(string button)
        {
            PendingDialog dialog;
            lock (PendingDialogs)
            {
                dialog = PendingDialogs.LastOrDefault(pending => pending.Buttons.Any(text => string.Equals(text, button, StringComparison.OrdinalIgnoreCase)));
                if (dialog == null)
                    return false;
                PendingDialogs.Remove(dialog);
            }

            dialog.Press(dialog.Buttons.First(text => string.Equals(text, button, StringComparison.OrdinalIgnoreCase)));
            return true;
        }

        /// <summary>
        /// Dismisses the newest dialog as the back key does (its cancel button); false when none can be.
        /// </summary>
        public static bool Dismiss()
        {
            string cancel;
            lock (PendingDialogs)
                cancel = PendingDialogs.LastOrDefault(dialog => dialog.Cancel != null)?.Cancel;
            return cancel != null && Answer(cancel);
        }

        /// <summary>
        /// Forgets every pending dialog (the app was closed).
        /// </summary>
        public static void Clear()
        {
            lock (PendingDialogs)
                PendingDialogs.Clear();
        }

        internal static void Attach()
        {
            if (_attached)
                return;
            _attached = true;

            MessagingCenter.Subscribe<Page, AlertArguments>(Subscriber, Page.AlertSignalName, (page, args) =>
            {
                var buttons = new[] { args.Accept, args.Cancel }.Where(text => text != null).ToArray();
                Show(new PendingDialog(Line(args.Title, args.Message, buttons), buttons, args.Cancel, text => args.SetResult(text == args.Accept)));
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Subscriber, Page.ActionSheetSignalName, (page, args) =>
            {
                var buttons = (args.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { args.Destruction, args.Cancel }).Where(text => text != null).ToArray();
                Show(new PendingDialog(Line(args.Title, null, buttons), buttons, args.Cancel, args.SetResult));
            });
        }

        private static void Show(PendingDialog dialog)
        {
            lock (PendingDialogs)
                PendingDialogs.Add(dialog);
            Console.WriteLine(dialog.Line);
        }

        private static string Line(string title, string message, IEnumerable<string> buttons)
        {
            var head = string.IsNullOrEmpty(title) ? message : string.IsNullOrEmpty(message) ? title + ":" : $"{title}: {message}";
            return string.Join(" ", new[] { "[alert]", head }.Concat(buttons.Select(text => $"[{text}]")).Where(part => !string.IsNullOrEmpty(part)));
        }

        private sealed class PendingDialog
        {
            public PendingDialog(string line, string[] buttons, string cancel, Action<string> press)
            {
                Line = line;
                Buttons = buttons;
                Cancel = cancel;
                Press = press;
            }

            public string Line { get; }

            public string[] Buttons { get; }

            public string Cancel { get; }

            public Action<string> Press { get; }
        }
    }
}
