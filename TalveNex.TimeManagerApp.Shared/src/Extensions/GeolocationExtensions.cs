/*
 * Converts device positions into the app's PositionModel and copies a PositionModel onto
 * location-based request objects, replacing every NaN reading with 0 through EnsureNotNan.
 * TrySetLastPosition asks the geolocator for its last known fix, writes each reading as
 * invariant-culture text into a caller-supplied dictionary, and stores the converted model in
 * Settings.Current.LastKnownPositionModel. Failures there are reported to App Center crash
 * tracking instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TalveNex.TimeManagerApp.Library;
using TalveNex.TimeManagerApp.Library.Models;
using TalveNex.TimeManagerApp.Library.RequestObjects;
using TalveNex.TimeManagerApp.Shared.Helpers;
using Microsoft.AppCenter.Crashes;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TalveNex.TimeManagerApp.Shared.Extensions
{
    internal static class GeolocationExtensions
    {
        /// <summary>
        /// Returns false and leaves the request untouched when no position is given; otherwise
        /// copies every reading and both timestamps and returns true.
        /// </summary>
        public static bool SetPosition<T>(this T requestObj, PositionModel position, [System.Runtime.CompilerServices.CallerMemberName] string caller = null)
        where T : LocationBasedRequest        
        {
            if (position == null)
            {
                return false;
            }
            // NaN readings become 0 so the request carries no NaN; infinities pass through
            // unchanged.
            requestObj.Latitude = position.Latitude.EnsureNotNan();
            requestObj.Longitude = position.Longitude.EnsureNotNan();
            requestObj.Altitude = position.Altitude.EnsureNotNan();
            requestObj.Accuracy = position.Accuracy.EnsureNotNan();
            requestObj.AltitudeAccuracy = position.AltitudeAccuracy.EnsureNotNan();
            requestObj.Heading = position.Heading.EnsureNotNan();
            requestObj.Speed = position.Speed.EnsureNotNan();
            // The fix's own time and the device-side time are kept as separate fields.
            requestObj.LocationTimeStamp = position.GpsTimestamp;
            requestObj.DeviceTimeStamp = position.DeviceTimestamp;
            return true;
        }

        /// <summary>
        /// Null in gives null out. DeviceTimestamp is set to the current local time, so it records
        /// when the model was built, not when the fix was taken.
        /// </summary>
        public static PositionModel ToPositionModel(this Position position)
        {
            if (position == null)
            {
                return null;
            }
            return new PositionModel
            {
                Latitude = position.Latitude.EnsureNotNan(),
                Longitude = position.Longitude.EnsureNotNan(),
                Altitude = position.Altitude.EnsureNotNan(),
                Accuracy = position.Accuracy.EnsureNotNan(),
                AltitudeAccuracy = position.AltitudeAccuracy.EnsureNotNan(),
                Speed = position.Speed.EnsureNotNan(),
                Heading = position.Heading.EnsureNotNan(),
                GpsTimestamp = position.Timestamp,
                DeviceTimestamp = DateTimeOffset.Now
            };
        }

        /// <summary>
        /// Example: NaN gives 0, and 12.5 gives 12.5.
        /// </summary>
        public static double EnsureNotNan(this double doubleValue)
        {
            if (double.IsNaN(doubleValue))
            {
                return 0;
            }
            return doubleValue;
        }

        public static async System.Threading.Tasks.Task<bool> TrySetLastPosition(this Dictionary<string, string> positionProperties, [System.Runtime.CompilerServices.CallerMemberName] string callingMethod = null)
        {
            try
            {
                // ConfigureAwait(true) resumes on the captured context, so the dictionary writes
                // and the Settings update continue there.
                var position = await CrossGeolocator.Current.GetLastKnownLocationAsync()
                                                    .ConfigureAwait(true);
                // With no cached fix, nothing is written and the method returns false.
                if (position != null)
                {
                    // Add throws when a key already exists; the catch then takes over, so the call
                    // returns false, keeps the keys added before it and leaves Settings unchanged.
                    positionProperties.Add("Last-GPS-Latitude", position.Latitude.EnsureNotNan().ToString(CultureInfo.InvariantCulture));
                    positionProperties.Add("Last-GPS-Longitude", position.Longitude.EnsureNotNan().ToString(CultureInfo.InvariantCulture));
                    positionProperties.Add("Last-GPS-Altitude", position.Altitude.EnsureNotNan().ToString(CultureInfo.InvariantCulture));
                    positionProperties.Add("Last-GPS-Accuracy", position.Accuracy.EnsureNotNan().ToString(CultureInfo.InvariantCulture));
                    positionProperties.Add("Last-GPS-AltitudeAccuracy", position.AltitudeAccuracy.EnsureNotNan().ToString(CultureInfo.InvariantCulture));
                    positionProperties.Add("Last-GPS-Heading", position.Heading.EnsureNotNan().ToString(CultureInfo.InvariantCulture));
                    positionProperties.Add("Last-GPS-Speed", position.Speed.EnsureNotNan().ToString(CultureInfo.InvariantCulture));
                    positionProperties.Add("Last-GPS-TimeStamp", position.Timestamp.ToString(CultureInfo.InvariantCulture));

                    Settings.Current.LastKnownPositionModel = position.ToPositionModel();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The error is tagged with the calling member's name, which CallerMemberName fills
                // in unless the caller passes one.
                Crashes.TrackError(ex, new Dictionary<string, string>(AppCenterHelper.InitPropertiesWithErrorMessage("Error getting last position!")) { { "PositionSetCaller", callingMethod } });
            }
            return false;
        }
    }
}
