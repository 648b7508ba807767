/*
 * Names where an item sits relative to a group's list.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;

public enum ListLocation
{
    Group,
    InList,
    NotInList,
}
