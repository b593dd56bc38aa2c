// Plain stand-in for Android (Mono.Android): the host types the app's start needs (Bundle, Context,
// Activity and its attribute); the JNI side (handles, dispatch) is in JavaVm.cs and beside it.
using System;

namespace Android.OS
{
    /// <summary>
    /// Stand-in for android.os.Bundle: a key/value map.
    /// </summary>
    public partial class Bundle : Java.Lang.Object
    {
        public System.Collections.Generic.Dictionary<string, object> Values { get; } = new System.Collections.Generic.Dictionary<string, object>();
    }
}

namespace Android.Content
{
    /// <summary>
    /// Stand-in for android.content.Context.
    /// </summary>
    public abstract partial class Context : Java.Lang.Object
    {
    }
}

namespace Android.App
{
    /// <summary>
    /// Stand-in for android.app.Activity; the host drives OnCreate, OnStart and OnResume.
    /// </summary>
    public partial class Activity : Android.Content.Context
    {
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }
    }

    /// <summary>
    /// Marks an activity; the host launches the one with <see cref="MainLauncher"/> set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }
}
