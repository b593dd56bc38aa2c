// Replacement for the vendor toolkit's TalveNex.Toolkit.XamarinForms.Extensions (not served by any registry).
using System.Windows.Input;
using Xamarin.Forms;

namespace TalveNex.Toolkit.XamarinForms.Extensions
{
    public static class CommandExtensions
    {
        /// <summary>
        /// Raises <see cref="Command.CanExecuteChanged"/> on the main thread, whatever thread calls it.
        /// </summary>
        public static void ChangeCanExecuteSafe(this ICommand command)
        {
            if (!(command is Command formsCommand))
                return;

            if (Device.IsInvokeRequired)
                Device.BeginInvokeOnMainThread(formsCommand.ChangeCanExecute);
            else
                formsCommand.ChangeCanExecute();
        }
    }
}
