/*
 * Registers itself as a listener for the default step counter sensor and unregisters on stop. Both
 * event callbacks are empty, so readings are received but not used. InitSensorService must run
 * before StopSensorService, because StopSensorService uses the manager that InitSensorService
 * stores.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;

using TalveNex.TimeManagerApp.Droid.PlatformSpecific;
using TalveNex.TimeManagerApp.Shared.Interfaces;

namespace TalveNex.TimeManagerApp.Droid.PlatformSpecific
{
    internal sealed class StepsService : Java.Lang.Object, ISensorEventListener
    {
        private SensorManager _sensorManager;

        public StepsService() { }

        public void InitSensorService()
        {
            _sensorManager = Android.App.Application.Context.GetSystemService(Context.SensorService) as SensorManager;
            _sensorManager.RegisterListener(this, _sensorManager.GetDefaultSensor(SensorType.StepCounter), SensorDelay.Normal);
        }
        public void StopSensorService()
        {
            _sensorManager.UnregisterListener(this);
            // The manager wrapper is disposed here, so a later start must call InitSensorService
            // again to get a fresh one.
            _sensorManager.Dispose();
        }

        /// <summary>
        /// Requires both the step counter and the step detector features, though only the counter
        /// is registered.
        /// </summary>
        public bool IsAvailable() => Android.App.Application.Context.PackageManager.HasSystemFeature(PackageManager.FeatureSensorStepCounter) &&
                                     Android.App.Application.Context.PackageManager.HasSystemFeature(PackageManager.FeatureSensorStepDetector);

        #region ISensorEventListener implementation
        public void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy)
        {
        }

        /// <summary>
        /// Left empty, so each step event is discarded.
        /// </summary>
        public void OnSensorChanged(SensorEvent e)
        {
        }
        #endregion
    }
}
