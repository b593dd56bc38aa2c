/*
 * Declares TinyIoC option enums that choose how unregistered types, failed named resolutions and
 * duplicate implementations are handled.
 */
namespace TinyIoC
{
    public enum UnregisteredResolutionActions
    {
        AttemptResolve,

        Fail,

        GenericsOnly
    }

    public enum NamedResolutionFailureActions
    {
        AttemptUnnamedResolution,

        Fail
    }

    public enum DuplicateImplementationActions
    {
        RegisterSingle,

        RegisterMultiple,

        Fail
    }

}
