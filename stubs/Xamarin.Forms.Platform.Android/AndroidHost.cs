// Plain stand-in for the phone running a Xamarin.Forms Android app: it launches the activity marked
// MainLauncher = true (OnCreate, OnStart, OnResume on the main thread), shows the current page as text and
// takes touches as text commands. The launcher's console and the tests drive the same API.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using Activity = Android.App.Activity;
using ActivityAttribute = Android.App.ActivityAttribute;
using Bundle = Android.OS.Bundle;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// A phone running one app. One at a time per process (the app, <see cref="Application.Current"/> and
    /// <see cref="Console.Out"/> are process-wide).
    /// </summary>
    public sealed class AndroidHost
    {
        /// <summary>
        /// The commands the console reads.
        /// </summary>
        public const string Help = "commands: tap <text>, type <entry placeholder or label> <text>, back, menu, answer <button>, network on|off, gps <lat> <lon>, sleep, resume, wait <text>, quit (an empty line shows the screen)";

        private static readonly TimeSpan MainThreadTimeout = TimeSpan.FromSeconds(10);
        private readonly MainLooper _looper;
        private readonly ConsoleTee _tee;
        private List<Page> _appeared = new List<Page>();
        private bool _visible;
        private int _mark;
        private volatile bool _stopped;

        private AndroidHost(MainLooper looper, ConsoleTee tee)
        {
            _looper = looper;
            _tee = tee;
        }

        /// <summary>
        /// The running phone, or null.
        /// </summary>
        public static AndroidHost Current { get; private set; }

        /// <summary>
        /// The launched activity.
        /// </summary>
        public Activity Activity { get; private set; }

        /// <summary>
        /// Every line printed since the start: screens, dialogs and the device's lines
        /// (<c>[alert]</c>, <c>[browser]</c>, <c>[notification ...]</c>, ...).
        /// </summary>
        public IReadOnlyList<string> Output => _tee.Lines(0);

        /// <summary>
        /// True once the app was closed (<c>quit</c>, <see cref="Stop"/> or the app quitting itself).
        /// </summary>
        public bool HasStopped => _stopped;

        /// <summary>
        /// Launches the activity of <paramref name="appAssembly"/> marked <c>[Activity(MainLauncher = true)]</c>
        /// and prints the first screen.
        /// </summary>
        public static AndroidHost Start(Assembly appAssembly)
        {
            Type[] types;
            try
            {
                types = appAssembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types.Where(type => type != null).ToArray();
            }

            var launcher = types.FirstOrDefault(type => typeof(Activity).IsAssignableFrom(type) && type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException($"{appAssembly.GetName().Name} has no activity marked [Activity(MainLauncher = true)].");
            return Start(launcher);
        }

        /// <summary>
        /// Launches <paramref name="activityType"/> and prints the first screen.
        /// </summary>
        public static AndroidHost Start(Type activityType)
        {
            Current?.Stop();
            var host = new AndroidHost(MainLooper.Start(), ConsoleTee.Install());
            Current = host;
            Forms.QuitRequested += host.OnQuitRequested;
            host._looper.AfterEach = host.UpdateShownPages;
            try
            {
                host._looper.Invoke(() =>
                {
                    host.Activity = (Activity)Activator.CreateInstance(activityType, true);
                    host.Call("OnCreate", (Bundle)null);
                    host.Call("OnStart");
                    host.Call("OnResume");
                    host._visible = true;
                    return true;
                }, TimeSpan.FromMinutes(1));
            }
            catch
            {
                host.Stop();
                throw;
            }

            Console.WriteLine(host.Settle());
            return host;
        }

        /// <summary>
        /// The current page as text (the same text the console prints).
        /// </summary>
        public string Screen()
        {
            try
            {
                return _looper.Invoke(() =>
                {
                    UpdateShownPages();
                    return string.Join(Environment.NewLine, ScreenReader.Read(Application.Current).Select(item => item.Line));
                }, MainThreadTimeout);
            }
            catch (TimeoutException ex)
            {
                return "[anr] " + ex.Message;
            }
        }

        /// <summary>
        /// Runs one console command, prints the screen once things settle and returns it.
        /// </summary>
        public string Execute(string command)
        {
            command = (command ?? string.Empty).Trim();
            var space = command.IndexOf(' ');
            var verb = (space < 0 ? command : command.Substring(0, space)).ToLowerInvariant();
            var argument = space < 0 ? string.Empty : command.Substring(space + 1).Trim();
            _mark = _tee.Count;
            if (_stopped)
                return string.Empty;

            string message = null;
            try
            {
                message = Run(verb, argument);
            }
            catch (TimeoutException ex)
            {
                message = ex.Message;
            }
            catch (Exception ex)
            {
                // The touch ran the app's code, which threw.
                MainLooper.ReportCrash(ex);
            }

            if (message != null)
                Console.WriteLine($"({message})");
            if (_stopped)
                return string.Empty;

            var screen = Settle();
            Console.WriteLine();
            Console.WriteLine(screen);
            return screen;
        }

        /// <summary>
        /// Waits until <paramref name="text"/> shows on the screen or in a line printed since the last command,
        /// and returns the screen.
        /// </summary>
        /// <exception cref="TimeoutException">It did not show in time.</exception>
        public string WaitFor(string text, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var screen = Screen();
                if (screen.Contains(text, StringComparison.Ordinal) || _tee.Lines(_mark).Any(line => line.Contains(text, StringComparison.Ordinal)))
                    return screen;
                if (watch.Elapsed > timeout || _stopped)
                    throw new TimeoutException($"\"{text}\" did not show within {timeout.TotalSeconds} s. The screen:{Environment.NewLine}{screen}");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Closes the app (OnPause, OnStop, OnDestroy) and gives the console back.
        /// </summary>
        public void Stop()
        {
            if (_stopped)
                return;
            _stopped = true;

            try
            {
                _looper.Invoke(() =>
                {
                    if (_visible)
                    {
                        Call("OnPause");
                        Call("OnStop");
                        _visible = false;
                    }

                    Call("OnDestroy");
                    return true;
                }, MainThreadTimeout);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }

            _looper.Quit();
            Forms.QuitRequested -= OnQuitRequested;
            Dialogs.Clear();
            _tee.Uninstall();
            if (Current == this)
                Current = null;
        }

        /// <summary>
        /// Reads commands from <paramref name="input"/> until <c>quit</c> or its end, printing each screen; a new
        /// page that the app shows by itself (after async work) is printed too. Closes the app at the end.
        /// </summary>
        public void RunConsole(TextReader input)
        {
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = input.ReadLine()) != null)
                    lines.Add(line);
                lines.CompleteAdding();
            }) { IsBackground = true, Name = "console" }.Start();

            var shownPage = CurrentPage();
            while (!_stopped)
            {
                if (lines.TryTake(out var command, 200))
                {
                    Execute(command);
                    shownPage = CurrentPage();
                    continue;
                }

                if (lines.IsCompleted)
                    break;

                var page = CurrentPage();
                if (page != shownPage)
                {
                    Console.WriteLine();
                    Console.WriteLine(Settle());
                    shownPage = CurrentPage();
                }
            }

            Stop();
        }

        private string Run(string verb, string argument)
        {
            switch (verb)
            {
                case "":
                    return null;
                case "tap":
                    return OnMain(() => Tap(argument));
                case "type":
                    return OnMain(() => TypeText(argument));
                case "back":
                    return OnMain(Back);
                case "menu":
                    return OnMain(Menu);
                case "answer":
                    return OnMain(() => Dialogs.Answer(argument) ? null : $"no dialog has a \"{argument}\" button");
                case "network":
                    return OnMain(() => Network(argument));
                case "gps":
                    return OnMain(() => Gps(argument));
                case "sleep":
                    return OnMain(Sleep);
                case "resume":
                    return OnMain(Resume);
                case "wait":
                    try
                    {
                        WaitFor(argument, TimeSpan.FromSeconds(30));
                        return null;
                    }
                    catch (TimeoutException)
                    {
                        return $"\"{argument}\" did not show within 30 s";
                    }
                case "quit":
                    Stop();
                    return null;
                default:
                    return Help;
            }
        }

        private string Tap(string text)
        {
            if (Dialogs.Pending.Count > 0)
                return "answer the dialog first";

            var items = ScreenReader.Read(Application.Current).Where(item => item.Name != null).ToList();
            var item = items.FirstOrDefault(candidate => candidate.Tap != null && string.Equals(candidate.Name.Trim(), text, StringComparison.OrdinalIgnoreCase))
                ?? items.FirstOrDefault(candidate => candidate.Tap != null && candidate.Name.Contains(text, StringComparison.OrdinalIgnoreCase))
                ?? items.FirstOrDefault(candidate => candidate.Name.Contains(text, StringComparison.OrdinalIgnoreCase));
            if (item == null)
                return $"no \"{text}\" on the screen";
            if (item.Tap == null)
                return $"\"{item.Name}\" does nothing when tapped";

            item.Tap();
            return null;
        }

        private string TypeText(string argument)
        {
            if (Dialogs.Pending.Count > 0)
                return "answer the dialog first";

            var inputs = ScreenReader.Read(Application.Current).Where(item => item.Input != null).ToList();
            var match = inputs
                .SelectMany(item => item.InputNames.Select(name => (item.Input, Name: name)))
                .Where(candidate => argument.StartsWith(candidate.Name, StringComparison.OrdinalIgnoreCase) && (argument.Length == candidate.Name.Length || argument[candidate.Name.Length] == ' '))
                .OrderByDescending(candidate => candidate.Name.Length)
                .FirstOrDefault();
            if (match.Input != null)
                match.Input.Text = argument.Substring(match.Name.Length).TrimStart();
            else if (inputs.Count == 1)
                inputs[0].Input.Text = argument;
            else
                return inputs.Count == 0 ? "no entry on the screen" : "name the entry by its placeholder or label: type <entry> <text>";
            return null;
        }

        private string Back()
        {
            if (Dialogs.Pending.Count > 0)
                return Dialogs.Dismiss() ? null : "answer the dialog";

            var app = Application.Current;
            var modal = app?.MainPage?.Navigation.ModalStack.LastOrDefault();
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed())
                    app.MainPage.Navigation.PopModalAsync();
                return null;
            }

            if (app?.MainPage != null && app.MainPage.SendBackButtonPressed())
                return null;

            // Nothing to go back to: the app goes to the background.
            Sleep();
            return "the app is in the background; resume brings it back";
        }

        private string Menu()
        {
            var flyout = ScreenReader.ShownPages(Application.Current).OfType<FlyoutPage>().LastOrDefault();
            if (flyout == null)
                return "this page has no menu";
            flyout.IsPresented = true;
            return null;
        }

        private static string Network(string argument)
        {
            var on = argument.Equals("on", StringComparison.OrdinalIgnoreCase);
            if (!on && !argument.Equals("off", StringComparison.OrdinalIgnoreCase))
                return "network on|off";
            DeviceInputs.SetNetwork(on);
            return null;
        }

        private static string Gps(string argument)
        {
            var parts = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 2 || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude) || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude)
                || Math.Abs(latitude) > 90 || Math.Abs(longitude) > 180)
                return "gps <latitude> <longitude>, e.g. gps 52.0907 5.1214";
            DeviceInputs.SetPosition(latitude, longitude);
            return null;
        }

        private string Sleep()
        {
            if (!_visible)
                return "the app is already in the background";
            Call("OnPause");
            Call("OnStop");
            _visible = false;
            return null;
        }

        private string Resume()
        {
            if (_visible)
                return "the app is already in the foreground";
            Call("OnRestart");
            Call("OnStart");
            Call("OnResume");
            _visible = true;
            return null;
        }

        private string OnMain(Func<string> action)
        {
            return _looper.Invoke(action, MainThreadTimeout);
        }

        private Page CurrentPage()
        {
            try
            {
                return _looper.Invoke(() => ScreenReader.ShownPages(Application.Current).LastOrDefault(), MainThreadTimeout);
            }
            catch (TimeoutException)
            {
                return null;
            }
        }

        /// <summary>
        /// Waits until the main thread is idle and the screen has not changed for a moment (at most a few seconds).
        /// </summary>
        private string Settle()
        {
            var watch = Stopwatch.StartNew();
            var stableSince = TimeSpan.Zero;
            string last = null;
            while (true)
            {
                Thread.Sleep(50);
                var idle = _looper.IsIdle;
                var screen = Screen();
                if (screen != last)
                {
                    last = screen;
                    stableSince = watch.Elapsed;
                }
                else if (idle && watch.Elapsed - stableSince >= TimeSpan.FromMilliseconds(300))
                {
                    return last;
                }

                if (watch.Elapsed > TimeSpan.FromSeconds(5) || _stopped)
                    return last;
            }
        }

        /// <summary>
        /// Sends Disappearing to the pages that left the screen and Appearing to the pages that came on it (and
        /// enables them), as the renderers do; runs on the main thread after each action while the app is in the foreground.
        /// </summary>
        private void UpdateShownPages()
        {
            if (!_visible || _stopped)
                return;

            var shown = ScreenReader.ShownPages(Application.Current, true);
            var gone = _appeared.Where(page => !shown.Contains(page)).Reverse().ToList();
            var come = shown.Where(page => !_appeared.Contains(page)).ToList();
            _appeared = shown;
            foreach (var page in gone)
                page.SendDisappearing();
            foreach (var page in come)
            {
                // As a renderer does: a shown page is platform-enabled, which also releases the alerts it held back.
                page.IsPlatformEnabled = true;
                page.SendAppearing();
            }
        }

        /// <summary>
        /// Calls an activity callback (they are protected, as on Android); a callback the activity lacks is skipped.
        /// </summary>
        private void Call(string callback, params object[] arguments)
        {
            var method = Activity?.GetType().GetMethod(callback, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, arguments.Length == 0 ? Type.EmptyTypes : new[] { typeof(Bundle) }, null);
            try
            {
                method?.Invoke(Activity, arguments);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        private void OnQuitRequested()
        {
            Stop();
        }

        /// <summary>
        /// Copies every line written to <see cref="Console.Out"/> while the phone runs.
        /// </summary>
        private sealed class ConsoleTee : TextWriter
        {
            private readonly TextWriter _inner;
            private readonly List<string> _lines = new List<string>();
            private readonly StringBuilder _line = new StringBuilder();

            private ConsoleTee(TextWriter inner)
            {
                _inner = inner;
            }

            public override Encoding Encoding => _inner.Encoding;

            public int Count
            {
                get
                {
                    lock (_lines)
                        return _lines.Count;
                }
            }

            public static ConsoleTee Install()
            {
                var tee = new ConsoleTee(Console.Out);
                Console.SetOut(tee);
                return tee;
            }

            public void Uninstall()
            {
                Console.SetOut(_inner);
            }

            public List<string> Lines(int from)
            {
                lock (_lines)
                    return _lines.Skip(from).ToList();
            }

            public override void Write(char value)
            {
                Write(value.ToString());
            }

            public override void Write(string value)
            {
                lock (_lines)
                {
                    _inner.Write(value);
                    foreach (var character in value ?? string.Empty)
                    {
                        if (character == '\n')
                        {
                            _lines.Add(_line.ToString().TrimEnd('\r'));
                            _line.Clear();
                        }
                        else
                        {
                            _line.Append(character);
                        }
                    }
                }
            }

            public override void Write(char[] buffer, int index, int count)
            {
                Write(new string(buffer, index, count));
            }

            public override void Flush()
            {
                _inner.Flush();
            }
        }
    }
}
