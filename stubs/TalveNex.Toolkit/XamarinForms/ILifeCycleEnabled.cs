// Replacement for the vendor toolkit's TalveNex.Toolkit.XamarinForms.Interfaces.ILifeCycleEnabled (not served by any registry).
namespace TalveNex.Toolkit.XamarinForms.Interfaces
{
    /// <summary>
    /// A service that follows the application's life cycle events.
    /// </summary>
    public interface ILifeCycleEnabled
    {
        void OnStart();

        void OnResume();

        void OnSleep();
    }
}
