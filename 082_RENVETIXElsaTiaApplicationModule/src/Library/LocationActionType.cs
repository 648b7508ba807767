/*
 * Library location actions: open, move or create.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
    public enum LocationActionType
    {
        None,
        OpenLocation,
        MoveLocation,
        NewLocation
    }
}
