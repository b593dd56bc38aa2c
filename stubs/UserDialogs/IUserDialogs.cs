// Replacement for Acr.UserDialogs' IUserDialogs (not served here).
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    /// <summary>
    /// Dialogs shown over the current page.
    /// </summary>
    public interface IUserDialogs
    {
        /// <summary>
        /// Shows an alert and completes when its button is pressed.
        /// </summary>
        Task AlertAsync(string message, string title = null, string okText = null);

        /// <summary>
        /// Shows the alert of <paramref name="config"/> and completes when its button is pressed.
        /// </summary>
        Task AlertAsync(AlertConfig config);

        /// <summary>
        /// A loading dialog with <paramref name="title"/>; shown by <see cref="IProgressDialog.Show"/>.
        /// </summary>
        IProgressDialog Loading(string title = null, MaskType? maskType = null);
    }
}
