// Plain stand-in for Plugin.Permissions: the device's runtime permissions; its user grants each one asked for.
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new();

        Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new();
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static bool IsSupported => true;

        public static IPermissions Current { get; } = new DevicePermissions();
    }

    public abstract class BasePermission
    {
        /// <summary>
        /// Always Granted without asking anyone, where the real plugin checks or requests the
        /// permission from the device's platform and user.
        /// </summary>
        public virtual Task<PermissionStatus> CheckPermissionStatusAsync() => Task.FromResult(PermissionStatus.Granted);

        public virtual Task<PermissionStatus> RequestPermissionAsync() => Task.FromResult(PermissionStatus.Granted);
    }

    public class LocationAlwaysPermission : BasePermission
    {
    }

    internal sealed class DevicePermissions : IPermissions
    {
        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new() => new T().CheckPermissionStatusAsync();

        public Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new() => new T().RequestPermissionAsync();
    }
}
