/*
 * Base page that passes Xamarin.Forms page events to a view model implementing
 * ISupportsPageEvents: appearing, disappearing, back button, size allocation, child layout, parent
 * set and binding-context change. The view model is taken from the first BindingContext that
 * implements the interface and is kept after that. On iOS the constructor also sets a tab icon and
 * a top padding. The finalizer disposes the held view model when it is IDisposable.
 */
using System;
using System.Runtime.CompilerServices;
using TalveNex.TimeManagerApp.Shared.Helpers;
using TalveNex.TimeManagerApp.Shared.Interfaces;
using TalveNex.TimeManagerApp.Shared.ViewModels;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Views.Base
{
    public abstract class BaseContentPage : ContentPage
    {
        /// <summary>
        /// Null until a binding context implementing ISupportsPageEvents is assigned; once set, it
        /// is only cleared by the finalizer.
        /// </summary>
        private ISupportsPageEvents _currentViewModel;
        private string _pageTypeName;

        private const bool EnableDebugMessages = false;
        protected BaseContentPage()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                IconImageSource = ImageSource.FromFile("tab_feed");
                // On iOS only, the content is pushed down by 20 units from the top.
                Padding = new Thickness(0, 20, 0, 0);
            }
        }

        /// <summary>
        /// Runs on the garbage collector's finalizer thread, not the UI thread; it disposes the
        /// view model only if that view model implements IDisposable.
        /// </summary>
        ~BaseContentPage()
        {
            if (_currentViewModel is IDisposable disp)
            {
                disp.Dispose();
                _currentViewModel = null;
            }
        }

        protected ISupportsPageEvents ViewModel => _currentViewModel;

        protected string PageTypeName
        {
            get
            {
                if (_pageTypeName == null)
                {
                    // Assumes the full type name starts with "TalveNex.TimeManagerApp."; a type
                    // outside that namespace prefix would make Substring throw or cut the wrong
                    // text. Computed once and cached.
                    _pageTypeName = this.GetType().FullName.Substring("TalveNex.TimeManagerApp.".Length);
                }
                return _pageTypeName;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            WriteDebugMessage();

            // The base handler runs before the view model is told the page appeared;
            // OnDisappearing uses the reverse order and notifies the view model before base runs.
            ViewModel?.SendPageAppearing();
        }

        protected override void OnDisappearing()
        {
            WriteDebugMessage();

            ViewModel?.SendPageDisappearing();

            base.OnDisappearing();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // Only need to change the view model and call events IF we aren't already a ViewModel-based content view
            // i.e. we are contained within something else
            if (_currentViewModel == null)
            {
                // The first context that implements the interface wins. A later context, including
                // null, does not replace it, and a context that doesn't implement the interface
                // leaves the field null.
                if (this.BindingContext is ISupportsPageEvents viewModel)
                {
                    _currentViewModel = viewModel;
                }
            }

            // This fires on every binding-context change once a view model is held, even when the
            // new BindingContext is a different object.
            ViewModel?.SendPageBindingContextChanged();
        }

        protected override bool OnBackButtonPressed()
        {
            WriteDebugMessage();

            if (ViewModel!=null)
            {
                // The base result is computed first and passed in; whatever the view model returns
                // is the page's answer, where true means the press was handled.
                return ViewModel.SendPageBackButtonPressed(base.OnBackButtonPressed());
            }
            else
            {
                return base.OnBackButtonPressed();
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            ViewModel?.SendPageSizeAllocated(width, height);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            base.LayoutChildren(x, y, width, height);

            ViewModel?.SendPageLayoutChildren(x, y, width, height);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // Parent is passed as it stands and can be null when the page is detached.
            ViewModel?.SendPageParentSet(Parent);
        }
        private void WriteDebugMessage(string extraMessage = null, [CallerMemberName] string caller = null)
        {
            var caller_text = $"Calling {GetBindingContextName()}::{caller}";
            if (!string.IsNullOrWhiteSpace(extraMessage))
            {
                caller_text += $"{extraMessage})";
            }
        }

        /// <summary>
        /// Returns "NULL" when there is no context, otherwise the short runtime type name, for
        /// example "AboutViewModel".
        /// </summary>
        private string GetBindingContextName()
        {
            if (this.BindingContext==null)
            {
                return "NULL";
            }
            return this.BindingContext?.GetType().Name;
        }


    }
}
