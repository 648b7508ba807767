/*
 * Values are separate bits, so Items and Groups can be OR-ed together, giving 3 for both.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers;

public enum SelectedListLevel
{
    None = 0,
    Items = 1 << 0,
    Groups = 1 << 1,
}
