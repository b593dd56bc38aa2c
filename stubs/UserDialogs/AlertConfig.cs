// Replacement for Acr.UserDialogs' AlertConfig (not served here).
namespace Acr.UserDialogs
{
    /// <summary>
    /// Texts of an alert with one button.
    /// </summary>
    public class AlertConfig
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string OkText { get; set; } = "Ok";
    }
}
