// Replacement for Acr.UserDialogs' UserDialogs (not served here): alerts go through the current Forms page's
// DisplayAlert on the main thread, so the device screen shows them.
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    /// <summary>
    /// Entry point of the dialogs.
    /// </summary>
    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; } = new FormsUserDialogs();

        private sealed class FormsUserDialogs : IUserDialogs
        {
            public Task AlertAsync(string message, string title = null, string okText = null)
            {
                return AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText ?? "Ok" });
            }

            public Task AlertAsync(AlertConfig config)
            {
                return Device.InvokeOnMainThreadAsync(() =>
                {
                    var page = CurrentPage();
                    if (page != null)
                        return page.DisplayAlert(config.Title, config.Message, config.OkText);

                    // No page to show it on: the alert is written as the device would show it.
                    Console.Out.WriteLine($"[alert] {config.Title}: {config.Message} [{config.OkText}]");
                    return Task.CompletedTask;
                });
            }

            public IProgressDialog Loading(string title = null, MaskType? maskType = null)
            {
                return new ProgressDialog { Title = title };
            }

            /// <summary>
            /// The page on top: the last modal page, else the shown page of the main page's flyout detail,
            /// navigation stack or tabs.
            /// </summary>
            private static Page CurrentPage()
            {
                var page = Application.Current?.MainPage;
                if (page?.Navigation.ModalStack.LastOrDefault() is Page modal)
                    page = modal;

                while (true)
                {
                    switch (page)
                    {
                        case FlyoutPage flyout:
                            page = flyout.Detail;
                            break;
                        case NavigationPage navigation when navigation.CurrentPage != null:
                            page = navigation.CurrentPage;
                            break;
                        case TabbedPage tabbed when tabbed.CurrentPage != null:
                            page = tabbed.CurrentPage;
                            break;
                        default:
                            return page;
                    }
                }
            }
        }

        private sealed class ProgressDialog : IProgressDialog
        {
            public string Title { get; set; }

            public int PercentComplete { get; set; }

            public bool IsShowing { get; private set; }

            public void Show()
            {
                if (IsShowing)
                    return;

                IsShowing = true;
                Console.Out.WriteLine($"[loading] {Title}");
            }

            public void Hide()
            {
                IsShowing = false;
            }

            public void Dispose()
            {
                Hide();
            }
        }
    }
}
