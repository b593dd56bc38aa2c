// Plain stand-in for Plugin.BluetoothLE: the device's Bluetooth adapter; paired devices are only those set with SetPairedDevices.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

namespace Plugin.BluetoothLE
{
    public enum AdapterStatus
    {
        Unknown,
        PoweredOff,
        PoweredOn
    }

    public enum PairingStatus
    {
        NotPaired,
        Paired
    }

    public interface IDevice
    {
        Guid Uuid { get; }

        string Name { get; }

        PairingStatus PairingStatus { get; }
    }

    public interface IAdapter
    {
        AdapterStatus Status { get; }

        string DeviceName { get; }

        bool CanOpenSettings();

        void OpenSettings();

        bool CanViewPairedDevices();

        /// <summary>
        /// Emits the devices paired at subscription time, then completes.
        /// </summary>
        IObservable<IEnumerable<IDevice>> GetPairedDevices();
    }

    /// <summary>
    /// A device paired with the phone (stand-in hook, see <see cref="CrossBleAdapter.SetPairedDevices"/>).
    /// </summary>
    public sealed class PairedDevice : IDevice
    {
        public PairedDevice(Guid uuid, string name)
        {
            Uuid = uuid;
            Name = name;
        }

        public Guid Uuid { get; }

        public string Name { get; }

        public PairingStatus PairingStatus => PairingStatus.Paired;
    }

    public static class CrossBleAdapter
    {
        static readonly DeviceAdapter Adapter = new DeviceAdapter();

        public static IAdapter Current => Adapter;

        /// <summary>
        /// Replaces the devices paired with the phone (stand-in hook; none at start).
        /// </summary>
        public static void SetPairedDevices(params IDevice[] devices)
        {
            Adapter.Paired = (devices ?? new IDevice[0]).Where(d => d != null).ToArray();
        }
    }

    /// <summary>
    /// The phone's adapter: powered on, named after the device, no settings page to open.
    /// </summary>
    internal sealed class DeviceAdapter : IAdapter
    {
        public volatile IDevice[] Paired = new IDevice[0];

        public AdapterStatus Status => AdapterStatus.PoweredOn;

        public string DeviceName => Environment.MachineName;

        public bool CanOpenSettings() => false;

        public void OpenSettings() => throw new NotSupportedException("This device has no Bluetooth settings page.");

        public bool CanViewPairedDevices() => true;

        public IObservable<IEnumerable<IDevice>> GetPairedDevices() => Observable.Defer(() => Observable.Return<IEnumerable<IDevice>>(Paired));
    }
}
