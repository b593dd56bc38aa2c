/*
 * Exposes two welcome-screen commands, each of which sends its own MessagingCenter message from
 * this view model and leaves navigation to subscribers, plus a bindable slogan text. A shared
 * _goingTo flag, read by both commands' CanExecute, is set around each synchronous send.
 */
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class WelcomeViewModel : BaseViewModel
    {
        private bool _goingTo;
        private string _sloganText;

        public WelcomeViewModel()
        {
            GoToLoginPageCmd = new Command(ExecGoToLogin, CanGoToLogin);
            NoneColleagueCommand = new Command(ExecGoToNoColleague, CanGoToLogin);
        }

        private void ExecGoToNoColleague()
        {
            // The flag is cleared in finally even if a subscriber throws, and the exception still
            // reaches the caller.
            _goingTo = true;
            try
            {
                MessagingCenter.Send(this, "SyvoRia-WelcomeToNoColleauge");
            }
            finally
            {
                _goingTo = false;
                GoToLoginPageCmd.ChangeCanExecute();
            }
        }

        public Command GoToLoginPageCmd { get; }

        public string SloganText
        {
            get => _sloganText;
            set => SetProperty(ref _sloganText, value);
        }

        public Command NoneColleagueCommand { get; }

        private bool CanGoToLogin() => !_goingTo;

        private void ExecGoToLogin()
        {
            _goingTo = true;
            try
            {
                MessagingCenter.Send(this, "SyvoRia-WelcomeToLogin");
            }
            finally
            {
                _goingTo = false;
                GoToLoginPageCmd.ChangeCanExecute();
            }
        }
    }
}
