/*
 * Sets the clothing page's title and forwards the page's appear and disappear events to the base
 * view model unchanged.
 */
namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class ClothingViewModel : BaseViewModel
    {
        public ClothingViewModel()
        {
            Title = "Mijn kleding";
        }

        protected override void OnPageAppearing()
        {
            base.OnPageAppearing();
        }

        protected override void OnPageDisappearing()
        {
            base.OnPageDisappearing();
        }
    }
}
