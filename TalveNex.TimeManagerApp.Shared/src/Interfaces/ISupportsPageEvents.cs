/*
 * Declares methods for forwarding Xamarin.Forms page events, such as appearing, disappearing, back
 * button presses and layout passes, to an implementing object.
 */
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Interfaces
{
    public interface ISupportsPageEvents
    {
        void SendPageAppearing();
        void SendPageDisappearing();
        void SendPageBindingContextChanged();
        bool SendPageBackButtonPressed(bool continueBase);
        void SendPageParentSet(Element parent);
        void SendPageSizeAllocated(double width, double height);
        void SendPageLayoutChildren(double x, double y, double width, double height);
    }
}
