/*
 * Holds the settings page state: a Bluetooth selection command, a pair of mutually exclusive
 * pay/time toggles, and a trip-meter switch. The trip-meter switch is loaded from Settings.Current
 * in the constructor and written back on each change. The Bluetooth and toggle flags live only in
 * this view model and are not persisted here.
 */
using Microsoft.AppCenter.Crashes;

using TalveNex.TimeManagerApp.Library;

using System;
using TalveNex.TimeManagerApp.Shared.Helpers;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.ViewModels {
    public class UserSettingsViewModel : BaseViewModel {
        private bool _blueToothEnabled = false;
        private bool _selectBtDeviceClicked = false;
        /// <summary>
        /// Both toggles start false, so neither is selected until one is set; after that, exactly
        /// one of them is true.
        /// </summary>
        private bool _payToggle = false;
        private bool _timeToggle = false;
        private bool _selectBlueTooth = false;
        private bool _startTripMeter = false;

        public UserSettingsViewModel() : base() {
            _startTripMeter = Settings.Current.StartTripMeter;
            Title = "Mijn instellingen";
            SelectBtDeviceCmd = new Command(ExecSelectBtDevice, CanSelectBtDevice);
        }

        public Command SelectBtDeviceCmd { get; }

        public bool BlueToothEnabled {
            get => _blueToothEnabled;
            set => SetProperty(ref _blueToothEnabled, value);
        }

        public bool BlueToothSelect {
            get => _selectBlueTooth;
            set => SetProperty(ref _selectBlueTooth, value);
        }

        public bool PayToggle {
            get => _payToggle;
            set => SetProperty(ref _payToggle, value, () => {
                // Writes the other backing field directly and raises its change instead of calling
                // the other setter, so the two setters do not trigger each other.
                _timeToggle = !_payToggle;
                OnPropertyChanged(nameof(TimeToggle));
            });
        }

        public bool StartTripMeter {
            get => _startTripMeter;
            set {
                // Settings are written only when SetProperty reports a changed value, so assigning
                // the same value again does nothing.
                if(SetProperty(ref _startTripMeter, value))
                    UpdateTripMeterStart();
            }
        }

        public bool TimeToggle {
            get => _timeToggle;
            set => SetProperty(ref _timeToggle, value, () => {
                _payToggle = !_timeToggle;
                OnPropertyChanged(nameof(PayToggle));
            });
        }

        private bool CanSelectBtDevice() => !_selectBtDeviceClicked;

        /// <summary>
        /// BlueToothSelect is only ever set to true here; any exception is swallowed, and finally
        /// still resets the flag and re-enables the command.
        /// </summary>
        private void ExecSelectBtDevice() {
            if (_selectBtDeviceClicked)
                return;
            
            try {
                _selectBtDeviceClicked = true;
                SelectBtDeviceCmd.ChangeCanExecute();
                BlueToothSelect = true;        
            }
            catch (Exception) { return;
            }
            finally {
                _selectBtDeviceClicked = false;
                SelectBtDeviceCmd.ChangeCanExecute();
            }
            
        }

        private void UpdateTripMeterStart() {
            Settings.Current.StartTripMeter = _startTripMeter;
        }

        protected override void OnPageAppearing() {
            base.OnPageAppearing();
        }

        protected override void OnPageDisappearing() {
            base.OnPageDisappearing();
            
        }
    }
}
