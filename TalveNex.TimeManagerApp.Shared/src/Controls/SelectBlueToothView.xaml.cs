/*
 * Lists paired Bluetooth LE devices and saves the one the user picks as the device id in settings.
 * A load runs when the view becomes visible with a positive height, or when refresh is pressed;
 * TryGetDevices uses IsRefreshing so only one load runs at a time. If the adapter is not powered
 * on, it logs an analytics event, offers the settings page or just informs the user, and may hide
 * the view. Otherwise the paired devices replace the contents of FoundDevices, and confirming a
 * selection stores its Uuid and hides the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using Acr.UserDialogs;
using TalveNex.Toolkit.Base.Helpers;
using TalveNex.TimeManagerApp.Shared.Helpers;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Plugin.BluetoothLE;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace TalveNex.TimeManagerApp.Shared.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[DesignTimeVisible(false)]
	public partial class SelectBlueToothView : ContentView
	{
		bool _isRefreshing;

		public SelectBlueToothView()
		{
			InitializeComponent();
			FoundDevices = new ObservableList<IDevice>();
		}

		public ObservableList<IDevice> FoundDevices { get; }

		public bool IsRefreshing
		{
			get => _isRefreshing;
			set
			{
				if (_isRefreshing != value)
				{
					_isRefreshing = value;
					OnPropertyChanged();
				}
			}
		}

		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			
			// A load starts only when the view turns visible after layout has given it a height,
			// not on every property change.
			if (propertyName == "IsVisible" && IsVisible && Height > 0)
			{
				TryGetDevices();
			}
		}

		void SelectDeviceButton_OnClicked(object sender, EventArgs e)
		{
			// With nothing selected, the click does nothing and the view stays open.
			if (LvBlueToothDevices.SelectedItem is IDevice CurrentDevice)
			{
				// The "D" format stores the GUID as 32 hex digits in hyphenated groups, 36
				// characters in all.
				Settings.Current.BlueToothDeviceId = CurrentDevice.Uuid.ToString("D");
				IsVisible = false;
			}
		}

		void RefreshButton_OnClicked(object sender, EventArgs e)
		{
			TryGetDevices();
		}

		async void TryGetDevices()
		{
			// The awaits yield back to the caller, so a second tap during a pending load finds
			// IsRefreshing set and returns.
			if (IsRefreshing || !IsVisible)
			{
				return;
			}

			// Declared before the try so the catch can report them even when reading the adapter
			// status throws.
			AdapterStatus currentStatus = AdapterStatus.Unknown;
			string currentDevice = null;
			IsRefreshing = true;

			try
			{
				currentStatus = CrossBleAdapter.Current.Status;
				currentDevice = CrossBleAdapter.Current.DeviceName;

				if (currentStatus != AdapterStatus.PoweredOn)
				{
					Analytics.TrackEvent("BlueToothUnavailable", new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("BlueTooth not available!"))
					{
						{ "BtDeviceStatus", currentStatus.ToString() },
						{ "BtDeviceName", CrossBleAdapter.Current.DeviceName ?? "<BT-UNAVAILABLE>"}
					});

					if (CrossBleAdapter.Current.CanOpenSettings())
					{
						bool showSettings = await Application.Current.MainPage.DisplayAlert(
							"Bluetooth uitgeschakeld",
							"Uw BlueTooth is uitgeschakeld, wilt u de instellingen pagina openen?",
							"Ja", "Annuleren");

						if (showSettings)
						{
							CrossBleAdapter.Current.OpenSettings();
						}
						else
						{
							// Declining hides the view; choosing settings leaves it visible so the
							// user can refresh after enabling Bluetooth.
							IsVisible = false;
						}
					}
					else
					{
						await Application.Current.MainPage.DisplayAlert(
							"Bluetooth uitgeschakeld", "Uw bluetooth is uitgeschakeld, u kunt dit inschakelen via het instellingen menu van uw telefoon...",
							"Ok");

						IsVisible = false;
					}

					return;
				}

				if (CrossBleAdapter.Current.CanViewPairedDevices())
				{
					IEnumerable<IDevice> pairedDevices = await CrossBleAdapter.Current.GetPairedDevices();
					List<IDevice> foundDevices = pairedDevices.ToList();

					if (foundDevices != null)
					{
						FoundDevices.Repopulate(foundDevices);
					}
				}
			}
			catch (Exception ex)
			{
				Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error retrieving BlueTooth devices!"))
				{
					{ "BtAdapterStatus", currentStatus.ToString() },
					{ "BtDeviceName", currentDevice ?? "<UNAVAILABLE>" }
				}, new ErrorAttachmentLog[0]);
			}
			finally
			{
				// Runs on every exit, including the early return and exceptions, so a failed load
				// never blocks later refreshes.
				IsRefreshing = false;
			}
		}

	}
}
