using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using Xunit;

namespace TimeManager.Tests
{
    /// <summary>
    /// The programs a test runs, as the README's start does: the backend replacement on a free loopback
    /// port, and the phone (AndroidLauncher, which launches MainActivity) with its console on stdin/stdout.
    /// </summary>
    internal abstract class Program : IDisposable
    {
        private readonly Process _process;
        private readonly List<string> _lines = new List<string>();
        private int _mark;

        protected Program(string project, string dll, string arguments, IDictionary<string, string> environment)
        {
            var info = new ProcessStartInfo("dotnet", $"\"{Path.Combine(Root, "stubs", project, "bin", Configuration, "net10.0", dll)}\" {arguments}")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            foreach (var variable in environment)
                info.Environment[variable.Key] = variable.Value;
            _process = Process.Start(info);
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_lines) _lines.Add(e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_lines) _lines.Add("stderr: " + e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        /// <summary>The repository's root folder.</summary>
        public static string Root { get; } = FindRoot();

        private static string Configuration => new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;

        /// <summary>All lines printed so far.</summary>
        public string Output
        {
            get { lock (_lines) return string.Join("\n", _lines); }
        }

        /// <summary>The lines printed since the last command or wait.</summary>
        public string Recent
        {
            get { lock (_lines) return string.Join("\n", _lines.Skip(_mark)); }
        }

        /// <summary>Waits until <paramref name="text"/> is printed after the last command; returns what was printed since.</summary>
        public string WaitFor(string text, int seconds = 30)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!Recent.Contains(text))
            {
                Assert.True(DateTime.UtcNow < end && !_process.HasExited, $"\"{text}\" was not printed; printed:\n{Recent}");
                Thread.Sleep(100);
            }
            return Recent;
        }

        protected void Mark()
        {
            lock (_lines) _mark = _lines.Count;
        }

        protected void WriteLine(string line)
        {
            Mark();
            _process.StandardInput.WriteLine(line);
            _process.StandardInput.Flush();
        }

        public virtual void Dispose()
        {
            if (!_process.HasExited)
                _process.Kill(true);
            _process.WaitForExit();
        }

        private static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "TimeManager.slnx")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }

    /// <summary>The backend replacement; its log has a line per request ("POST /api/CheckIn/Create 200").</summary>
    internal sealed class Backend : Program
    {
        public Backend(params string[] arguments)
            : base("Backend", "TimeManager.Backend.dll", "--urls http://127.0.0.1:0 " + string.Join(" ", arguments), new Dictionary<string, string>())
        {
            var first = WaitFor("Listening on ");
            Url = first.Substring(first.IndexOf("http://", StringComparison.Ordinal)).Split('\n')[0].Trim() + "/";
        }

        public string Url { get; }
    }

    /// <summary>
    /// The phone running the app against a backend. Its data folder (preferences, local store) is its own
    /// and is kept when the phone is started again on it.
    /// </summary>
    internal sealed class Phone : Program
    {
        private readonly Backend _backend;
        private bool _ownsFolder = true;

        public Phone(Backend backend, string dataFolder = null)
            : base("AndroidLauncher", "AndroidLauncher.dll", "", Environment(backend, dataFolder ??= Directory.CreateTempSubdirectory("timemanager-").FullName))
        {
            _backend = backend;
            DataFolder = dataFolder;
        }

        /// <summary>
        /// A phone on <paramref name="dataFolder"/> whose app process also gets <paramref name="environment"/>
        /// (e.g. HOME: the app's documents folder is HOME/Documents). <see cref="Restart"/> drops it.
        /// </summary>
        public Phone(Backend backend, string dataFolder, IDictionary<string, string> environment)
            : base("AndroidLauncher", "AndroidLauncher.dll", "", Environment(backend, dataFolder).Concat(environment).ToDictionary(pair => pair.Key, pair => pair.Value))
        {
            _backend = backend;
            DataFolder = dataFolder;
        }

        public string DataFolder { get; }

        private static Dictionary<string, string> Environment(Backend backend, string dataFolder) => new Dictionary<string, string>
        {
            ["TIMEMANAGER_DATA_DIR"] = dataFolder,
            ["TIMEMANAGER_BACKEND_URL"] = backend.Url,
            ["TIMEMANAGER_GRAPH_URL"] = backend.Url,
            ["TIMEMANAGER_DOORSERVICE_URL"] = backend.Url,
            ["TIMEMANAGER_DOORSERVICE_IDP_URL"] = backend.Url,
            ["TIMEMANAGER_DOORSERVICE_REDIRECT_URL"] = backend.Url + "SaltoKs/PostLogin",
        };

        /// <summary>A stored preference of the app (what Settings keeps), as text; null when not stored.</summary>
        public string Preference(string key)
        {
            using var document = JsonDocument.Parse(File.ReadAllText(Path.Combine(DataFolder, "preferences.json")));
            return document.RootElement.TryGetProperty(key, out var entry) ? entry.GetProperty("value").ToString() : null;
        }

        /// <summary>Types a console command; returns what it printed once <paramref name="until"/> shows.</summary>
        public string Do(string command, string until = "== ")
        {
            WriteLine(command);
            return WaitFor(until);
        }

        /// <summary>
        /// Taps <paramref name="button"/> and waits until the page shows <paramref name="until"/>: the app works on
        /// after the tap, and a change on the same page shows when asked (the console's wait), not by itself.
        /// </summary>
        public string Tap(string button, string until)
        {
            Do("tap " + button);
            return Shown(until);
        }

        /// <summary>Waits until the page shows <paramref name="text"/> (asked with the console's wait); returns what it printed.</summary>
        public string Shown(string text) => Do("wait " + text, text);

        /// <summary>Stops this phone's app and starts it again on the same data.</summary>
        public Phone Restart()
        {
            _ownsFolder = false;
            Dispose();
            return new Phone(_backend, DataFolder);
        }

        /// <summary>Starts a new phone on the welcome page, signs in as <paramref name="email"/> and continues to the user page.</summary>
        public static Phone SignedIn(Backend backend, string email = "jan.devries@customer.example")
        {
            var phone = new Phone(backend);
            phone.WaitFor("[button] Ja");
            phone.Do("tap Ja", "[button] Aanmelden");
            phone.Do("type " + email);
            phone.Do("tap Aanmelden", "Klik om verder te gaan");
            phone.Do("tap Klik om verder te gaan", "[button] Mijn status");
            return phone;
        }

        public override void Dispose()
        {
            base.Dispose();
            if (_ownsFolder && Directory.Exists(DataFolder))
                Directory.Delete(DataFolder, true);
        }
    }

    internal static class Poll
    {
        /// <summary>Waits until <paramref name="condition"/> holds (the app writes some state after what it shows).</summary>
        public static void Until(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < end, "the condition did not come true");
                Thread.Sleep(100);
            }
        }
    }

    /// <summary>Phones and backends share loopback ports and the machine: one test of them at a time.</summary>
    [CollectionDefinition(nameof(PhoneCollection), DisableParallelization = true)]
    public sealed class PhoneCollection
    {
    }
}
