/*
 * Reasons a library location is rejected, with None at zero when the location is accepted.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
    public enum ErrorType
    {
        None,
        PathInCloud,
        PathInWindows,
        PathIsSystemDirtectory,
        PathNotEmpty,
        PathNoLibrary,
        PathSameAsCurrent,
        NotEnoughSpace,
        PathTooLong,
        PathProtected,
        PathContainsVersion8Library
    }
}
