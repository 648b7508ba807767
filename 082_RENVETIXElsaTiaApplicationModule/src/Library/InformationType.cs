/*
 * Notices about a library; None is zero.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Library
{
    public enum InformationType
    {
        None,
        NeedUpgrade
    }
}
