/*
 * Init forwards to TalveNexBase.Init, and EditorBrowsableState.Never hides the class from
 * IntelliSense.
 */
using System.ComponentModel;
using TalveNex.Toolkit.Base;

namespace TalveNex.TimeManagerApp.Library
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class TimeManagerLibrary
    {
        public static void Init()
        {
            TalveNexBase.Init();
        }
    }
}
