// Plain stand-in for the phone: loads the app assembly, launches its MainLauncher activity and runs the screen
// console on stdin/stdout until `quit` or the end of the input.
using System;
using System.IO;
using System.Reflection;
using Xamarin.Forms.Platform.Android;

namespace AndroidLauncher
{
    public static class Program
    {
        /// <summary>
        /// The app the phone starts when none is named.
        /// </summary>
        private const string DefaultApp = "TalveNex.TimeManagerApp.Droid";

        /// <summary>
        /// <c>AndroidLauncher [app assembly name or .dll path]</c>
        /// </summary>
        public static int Main(string[] args)
        {
            Console.WriteLine(AndroidHost.Help);
            var app = args.Length > 0 ? args[0] : DefaultApp;
            var assembly = app.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? Assembly.LoadFrom(Path.GetFullPath(app)) : Assembly.Load(app);
            AndroidHost.Start(assembly).RunConsole(Console.In);
            return 0;
        }
    }
}
