/*
 * Binds CallCommand to running the inherited OpenWebCommand with an empty string argument.
 */
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class NoColleagueViewModel : BaseViewModel
    {
        public NoColleagueViewModel()
        {
            CallCommand = new Command(CallNumber);
        }

        private void CallNumber()
        {
            OpenWebCommand.Execute("");
        }

        public Command CallCommand { get; }
    }
}
