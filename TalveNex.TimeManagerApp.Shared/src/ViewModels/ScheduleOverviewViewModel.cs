/*
 * Sets the schedule overview page title; its appearing and disappearing overrides only defer to
 * the base class.
 */
namespace TalveNex.TimeManagerApp.Shared.ViewModels
{
    public class ScheduleOverviewViewModel : BaseViewModel
    {
        public ScheduleOverviewViewModel()
        {
            Title = "Mijn rooster overzicht";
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
