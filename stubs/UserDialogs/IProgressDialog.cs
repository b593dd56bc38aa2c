// Replacement for Acr.UserDialogs' IProgressDialog (not served here).
using System;

namespace Acr.UserDialogs
{
    /// <summary>
    /// A loading dialog showing a title and a percentage.
    /// </summary>
    public interface IProgressDialog : IDisposable
    {
        string Title { get; set; }

        int PercentComplete { get; set; }

        bool IsShowing { get; }

        void Show();

        void Hide();
    }
}
