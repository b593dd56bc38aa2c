// Plain stand-in for android.hardware sensors (SensorManager, Sensor, SensorEvent, ISensorEventListener):
// the phone has a step counter and a step detector; readings reported with SensorManager.Report reach
// the listeners registered for that sensor.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Hardware
{
    /// <summary>
    /// Stand-in for android.hardware.SensorManager; all instances share the phone's sensors and listeners.
    /// </summary>
    public partial class SensorManager : Java.Lang.Object
    {
        private static readonly Sensor[] Sensors = { new Sensor(SensorType.StepCounter, "Step Counter"), new Sensor(SensorType.StepDetector, "Step Detector") };
        private static readonly List<(ISensorEventListener listener, Sensor sensor)> Listeners = new List<(ISensorEventListener, Sensor)>();

        public Sensor GetDefaultSensor(SensorType type) => Sensors.FirstOrDefault(s => s.Type == type);

        /// <summary>
        /// Registers <paramref name="listener"/> for <paramref name="sensor"/>; false when there is no such sensor.
        /// </summary>
        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay samplingPeriodUs)
        {
            if (listener == null || sensor == null)
            {
                return false;
            }

            lock (Listeners)
            {
                Listeners.Add((listener, sensor));
            }

            return true;
        }

        public void UnregisterListener(ISensorEventListener listener)
        {
            lock (Listeners)
            {
                Listeners.RemoveAll(l => l.listener == listener);
            }
        }

        /// <summary>
        /// A reading of the phone's sensor <paramref name="type"/>: every listener registered for it gets it.
        /// </summary>
        public static void Report(SensorType type, params float[] values)
        {
            (ISensorEventListener listener, Sensor sensor)[] targets;
            lock (Listeners)
            {
                targets = Listeners.Where(l => l.sensor.Type == type).ToArray();
            }

            foreach (var (listener, sensor) in targets)
            {
                listener.OnSensorChanged(new SensorEvent(sensor, values));
            }
        }
    }

    /// <summary>
    /// Stand-in for android.hardware.Sensor.
    /// </summary>
    public partial class Sensor : Java.Lang.Object
    {
        internal Sensor(SensorType type, string name)
        {
            Type = type;
            Name = name;
        }

        public SensorType Type { get; }

        public string Name { get; }
    }

    /// <summary>
    /// Stand-in for android.hardware.SensorEvent: one reading.
    /// </summary>
    public partial class SensorEvent : Java.Lang.Object
    {
        internal SensorEvent(Sensor sensor, float[] values)
        {
            Sensor = sensor;
            Values = values;
            Timestamp = DateTime.UtcNow.Ticks * 100;
        }

        public Sensor Sensor { get; }

        public IList<float> Values { get; }

        /// <summary>
        /// Nanoseconds.
        /// </summary>
        public long Timestamp { get; }
    }

    /// <summary>
    /// Stand-in for android.hardware.SensorEventListener.
    /// </summary>
    public partial interface ISensorEventListener : IJavaObject
    {
        void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy);

        void OnSensorChanged(SensorEvent e);
    }

    public enum SensorType
    {
        StepDetector = 18,
        StepCounter = 19,
    }

    public enum SensorDelay
    {
        Normal = 3,
    }

    public enum SensorStatus
    {
        AccuracyHigh = 3,
    }
}
