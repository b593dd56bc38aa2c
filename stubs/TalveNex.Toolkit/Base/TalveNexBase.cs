// Replacement for the vendor toolkit's TalveNex.Toolkit.Base.TalveNexBase (not served by any registry).
using System.Threading;

namespace TalveNex.Toolkit.Base
{
    /// <summary>
    /// Entry point of the base toolkit; <see cref="Init"/> must run before its types are used.
    /// </summary>
    public static class TalveNexBase
    {
        private static int _initialized;

        public static bool IsInitialized => _initialized == 1;

        public static void Init()
        {
            Interlocked.Exchange(ref _initialized, 1);
        }
    }
}
