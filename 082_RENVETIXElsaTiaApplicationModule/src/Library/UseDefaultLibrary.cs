/*
 * Three states, so Null, the zero default, means no choice has been made yet.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
    public enum UseDefaultLibrary
    {
        Null,
        False,
        True,
    }
}
