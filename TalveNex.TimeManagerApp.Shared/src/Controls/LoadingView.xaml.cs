using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Controls
{
    /// <summary>
    /// Kontrolka és overlay, mely a háttérben maszkként viselkedve akadályozza a művelet esetén 
    /// a felhasználó interaktivitását, és animáció alkalmazásával vizuálisan informálja őt a háttérben folyó folyamatról.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingView : ContentView
    {
        #region Binding Properties

        /// <summary>
        /// TwoWay binding lets a view model also read back a state that the control changes itself.
        /// </summary>
        public static BindableProperty ShowLoadingProperty = BindableProperty.Create(nameof(ShowLoading), typeof(bool), 
            typeof(LoadingView), false, BindingMode.TwoWay, propertyChanged:ShowLoadingPropertyChanged);
        public static BindableProperty LoadingTextProperty = BindableProperty.Create(nameof(LoadingText), typeof(string), 
            typeof(LoadingView), null, BindingMode.TwoWay, propertyChanged: LoadingTextPropertyChanged);

        #endregion

        public LoadingView()
        {
            InitializeComponent();
            // In the designer the indicator is switched on so it can be previewed. IsVisible is
            // set before ShowLoading, because the ShowLoading handler overwrites IsVisible with
            // true.
            if (DesignMode.IsDesignModeEnabled)
            {
                LoadingText = "Loading...";
                IsVisible = false;
                ShowLoading = true;
            }
            else
            {
                // The overlay starts hidden until ShowLoading is set.
                IsVisible = false;
            }
        }

        #region Binding properties

        /// <summary>
        /// Adatkötés bemenete, mellyel meghatározhatjuk, hogy a nézetként korlátozó elem megjelenjen-e a háttérben.
        /// </summary>
        public bool ShowLoading
        {
            get { return (bool)GetValue(ShowLoadingProperty); }
            set { SetValue(ShowLoadingProperty, value); }
        }
        /// <summary>
        /// Adatkötés bemenete, mellyel meghatározhatjuk az animáció alatt megjelenő szöveget.
        /// </summary>
        public string LoadingText
        {
            get { return (string)GetValue(LoadingTextProperty); }
            set { SetValue(LoadingTextProperty, value); }
        }

        #endregion

        #region Property change handlers

        /// <summary>
        /// Eseménykezelő kontrolka képernyőn való megjelenésének jelzésére szolgáló
        /// bemenet adatkötés általi megváltoztatására.
        /// </summary>
        /// <param name="bindable">Adatkötés.</param>
        /// <param name="oldValue">Előző érték.</param>
        /// <param name="newValue">Új érték.</param>
        private static void ShowLoadingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as LoadingView;
            if (control != null)
            {
                // The whole overlay, including the translucent mask that blocks input, appears and
                // disappears only through this flag.
                control.IsVisible = (bool)newValue;
                // Showing or hiding also fills in a blank text, because the text may never have
                // been set. The default of the bindable property is null, and setting null again
                // raises no change handler.
                if (string.IsNullOrWhiteSpace(control.LoadingText))
                {
                    control.LoadingText = "Loading...";
                }
            }
        }
        /// <summary>
        /// Eseménykezelő az animáció alatt megjelenő szöveg bemenetének módosítására
        /// az adatkötés által.
        /// </summary>
        /// <param name="bindable">Adatkötés.</param>
        /// <param name="oldValue">Előző érték.</param>
        /// <param name="newValue">Új érték.</param>
        private static void LoadingTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = bindable as LoadingView;
            // Clearing the text to null or whitespace snaps it back to the default. The
            // reassignment raises this handler again with a non-blank value, so the recursion
            // stops after one step.
            if (control != null && string.IsNullOrWhiteSpace(newValue as string))
            {
                control.LoadingText = "Loading...";
            }
        }

        #endregion
    }
}
